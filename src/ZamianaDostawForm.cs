using System.Data;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    /// <summary>
    /// Braki pozycji, których nie uzupełniły automatyczne przebiegi: brakujące długości, pobrane dostawy i ilość, której
    /// wciąż brakuje. Z pytaniem: Tak = uzupełnić resztę z dowolnej dostawy (wynik true), Nie = nie uzupełniać.
    /// </summary>
    public partial class ZamianaDostawForm : Form
    {
        public bool wynik;

        public ZamianaDostawForm(TabekaBrakow tb, string twrKod, decimal braki, bool pytanie)
        {
            InitializeComponent();
            Text = "Braki dostaw towaru " + twrKod;
            lblInfo.Text = "Towar " + twrKod + ": brakuje jeszcze " + braki + (pytanie ? ". Czy uzupełnić brakującą ilość z dowolnej dostawy?" : ".");
            dgvBraki.DataSource = new DataView(tb.Braki, "IloscBrakujaca>0", "ZamLp", DataViewRowState.CurrentRows);
            dgvPobrane.DataSource = tb.PobraneDostawy;
            btnTak.Visible = pytanie;
            btnNie.Visible = pytanie;
            btnOK.Visible = !pytanie;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            wynik = DialogResult == DialogResult.Yes;
            base.OnFormClosed(e);
        }
    }
}
