using System.Collections.Generic;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class ZaliczkoweForm : Form
    {
        public static string pobierzFakturyZaliczkowe(int typ, List<int> linkiZS)
        {
            throw new System.NotImplementedException();
        }
    }
}
