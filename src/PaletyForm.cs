using System.Collections;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class PaletyForm : Form
    {
        public static void rozliczZnaczone(Hashtable zw, bool mm)
        {
            throw new System.NotImplementedException();
        }
    }
}
