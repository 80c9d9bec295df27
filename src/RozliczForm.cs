using System.Collections;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class RozliczForm : Form
    {
        public bool active;
        public bool rozliczone;

        public RozliczForm(Hashtable zw, string typ)
        {
            throw new System.NotImplementedException();
        }
    }
}
