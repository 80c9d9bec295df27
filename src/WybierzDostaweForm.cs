using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class WybierzDostaweForm : Form
    {
        public static dsDostawy.DostawyRow WybierzDostawe(int twrNumer, string magFiltr)
        {
            throw new System.NotImplementedException();
        }
    }
}
