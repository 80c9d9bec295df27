using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class WMForm : Form
    {
        public static void PokazWM(int gidNumer, int gidTyp)
        {
            throw new System.NotImplementedException();
        }
    }
}
