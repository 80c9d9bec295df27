using System.Collections;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class SprawdzZamForm : Form
    {
        public static void sprawdzPobrane(Hashtable zw, bool wydrukowane, bool archiwalne, bool pobrane)
        {
            throw new System.NotImplementedException();
        }
    }
}
