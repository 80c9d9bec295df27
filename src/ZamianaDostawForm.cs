using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class ZamianaDostawForm : Form
    {
        public bool wynik;

        public ZamianaDostawForm(TabekaBrakow tb, string twrKod, decimal braki, bool pytanie)
        {
            throw new System.NotImplementedException();
        }
    }
}
