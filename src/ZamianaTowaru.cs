using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Zamiana towaru, którego XL nie przyjął na dokument (kod 17), na towar tego samego typu z wystarczającym stanem.
    /// </summary>
    public partial class ZamianaTowaru : Form
    {
        public ZamianaTowaru()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Proponuje towary tego samego typu co twrGID, których stan w magazynie magZ pokrywa ilość; po wyborze zmienia towar
        /// pozycji zamówienia (zmienGdzie: 1 pozycja ZS, 2 pozycja ZW, 3 pozycja ZW i jej pozycja ZS) i zwraca kod nowego
        /// towaru. Anulowanie albo brak towarów zamiennych zwraca pusty tekst.
        /// </summary>
        public static string ZamienTowar(string nowyTowar, string magZ, decimal ilosc, int pwGID, int twrGID, int zwGID, int zwLp, int zsGID, int zsLp, int zmienGdzie)
        {
            SqlDataAdapter adapter = new SqlDataAdapter("select Twr_Kod, Twr_Nazwa, CDN.STanMagazynu(Twr_Kod, @Mag, 1) Stan from CDN.TwrKarty"
                + " where Twr_Typ = (select Twr_Typ from CDN.TwrKarty where Twr_GIDNumer = @TwrGID) and Twr_GIDNumer <> @TwrGID and Twr_Kod <> @Kod"
                + " and Twr_Archiwalny = 0 and CDN.STanMagazynu(Twr_Kod, @Mag, 1) >= @Ilosc order by Twr_Kod", XLSession.XS.conn);
            adapter.SelectCommand.Parameters.AddWithValue("@Mag", magZ);
            adapter.SelectCommand.Parameters.AddWithValue("@TwrGID", twrGID);
            adapter.SelectCommand.Parameters.AddWithValue("@Kod", nowyTowar);
            adapter.SelectCommand.Parameters.AddWithValue("@Ilosc", ilosc);
            DataTable towary = new DataTable();
            adapter.Fill(towary);
            if (towary.Rows.Count == 0)
            {
                return string.Empty;
            }
            using (ZamianaTowaru f = new ZamianaTowaru())
            {
                f.lblInfo.Text = "Towar " + nowyTowar + " nie może być wydany z magazynu " + magZ + " w ilości " + ilosc + ". Wybierz towar zamienny:";
                f.dgvTowary.DataSource = towary;
                if (f.ShowDialog() != DialogResult.OK || f.dgvTowary.CurrentRow == null)
                {
                    return string.Empty;
                }
                string kod = (string)((DataRowView)f.dgvTowary.CurrentRow.DataBoundItem)["Twr_Kod"];
                if (!((zmienGdzie == 1 || ZW.ZamTwr(zwGID, zwLp, kod)) && (zmienGdzie == 2 || ZW.ZamTwr(zsGID, zsLp, kod))))
                {
                    MessageBox.Show("Nie udało się zmienić towaru na zamówieniu na " + kod);
                    return string.Empty;
                }
                return kod;
            }
        }
    }
}
