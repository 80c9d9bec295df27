using System.Windows.Forms;

namespace PulpitLogistyka
{
    /// <summary>
    /// Rozliczenie palet zamówienia przy jego zamknięciu.
    /// </summary>
    public partial class ZamykanieZamowienForm : PaletyForm
    {
        public ZamykanieZamowienForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rozlicza palety, które zostały zamówieniu, z typem powiązania linkTyp; raz na zamówienie do odświeżenia listy
        /// (dsRozliczPalety.zamkniecia), chyba że użytkownik anulował.
        /// </summary>
        public static void ZamknikDok(ZW zw, int linkTyp)
        {
            if (dsRozliczPalety.zamkniecia.ContainsKey(zw.ZWGIDNumer))
            {
                return;
            }
            ZamykanieZamowienForm f = new ZamykanieZamowienForm();
            f.Text += " " + zw.ZWPelny;
            f.dsRozliczPalety1.TypWydania = (dsRozliczPalety.Typ)linkTyp;
            f.dsRozliczPalety1.Wczytaj("r.ZamNumer = @p0", null, zw.ZWGIDNumer);
            DialogResult wynik = f.ShowDialog();
            if (wynik == DialogResult.OK || wynik == DialogResult.None)
            {
                dsRozliczPalety.zamkniecia[zw.ZWGIDNumer] = true;
            }
        }
    }
}
