using System.Collections;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    /// <summary>
    /// Palety pozycji ZW do rozliczenia: użytkownik poprawia ilości i zatwierdza (OK zapisuje rozliczenie) albo anuluje.
    /// WPForm i ZamykanieZamowienForm to to samo okno.
    /// </summary>
    public partial class PaletyForm : Form
    {
        public PaletyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bez palet do rozliczenia okno się nie pokazuje (wynik None); OK zapisuje rozliczenie wczytanych wierszy.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (dsRozliczPalety1.Palety.Count == 0)
            {
                return DialogResult.None;
            }
            DialogResult wynik = base.ShowDialog();
            if (wynik == DialogResult.OK)
            {
                dsRozliczPalety1.Zapisz();
            }
            return wynik;
        }

        /// <summary>
        /// Rozlicza palety zaznaczonych zamówień; mm: tylko tych, które są na przesunięciu (MMW), z najnowszym z nich.
        /// </summary>
        public static void rozliczZnaczone(Hashtable zw, bool mm)
        {
            string lista = "";
            object[] p = new object[zw.Count];
            int i = 0;
            foreach (ZW z in zw.Values)
            {
                lista += (i > 0 ? ", @p" : "@p") + i;
                p[i++] = z.ZWGIDNumer;
            }
            if (i == 0)
            {
                return;
            }
            PaletyForm f = new PaletyForm();
            f.dsRozliczPalety1.TypWydania = mm ? dsRozliczPalety.Typ.Przesuniecie : dsRozliczPalety.Typ.Rozliczenie;
            f.dsRozliczPalety1.Wczytaj("r.ZamNumer in (" + lista + ")", mm ? "l.TrN_GIDTyp = 1603" : null, p);
            f.ShowDialog();
        }

        private void PaletyForm_Load(object sender, System.EventArgs e)
        {
            foreach (DataGridViewColumn c in siatka.Columns)
            {
                c.ReadOnly = c.Name != "Ilosc";
                c.Visible = c.Name != "ZWRId" && !c.Name.StartsWith("Trn");
            }
        }
    }
}
