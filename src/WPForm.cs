using System.Windows.Forms;

namespace PulpitLogistyka
{
    public partial class WPForm : Form
    {
        public dsRozliczPalety dsRozliczPalety1 = new dsRozliczPalety();

        public void aktualizujOkno()
        {
            throw new System.NotImplementedException();
        }
    }
}
