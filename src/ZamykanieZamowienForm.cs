using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class ZamykanieZamowienForm : Form
    {
        public static void ZamknikDok(ZW zw, int linkTyp)
        {
            throw new System.NotImplementedException();
        }
    }
}
