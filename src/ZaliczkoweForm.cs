/*
 * Finds documents of the given type that have elements linked to any of the given orders, shows
 * them all pre-checked in a checkbox dialog, and returns the GID numbers the user leaves checked,
 * joined by commas. Type 0, an empty order list, no matching documents and any close other than OK
 * all return an empty string.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Faktury zaliczkowe wystawione do zamówień sprzedaży, do rozliczenia na fakturze końcowej.
    /// </summary>
    public partial class ZaliczkoweForm : Form
    {
        public ZaliczkoweForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Szuka faktur zaliczkowych typu typ powiązanych z zamówieniami linkiZS i, gdy są, pokazuje je użytkownikowi.
        /// Zwraca numery GID zaznaczonych faktur rozdzielone przecinkiem; typ 0 (paragon), brak faktur albo Anuluj: "".
        /// </summary>
        public static string pobierzFakturyZaliczkowe(int typ, List<int> linkiZS)
        {
            if (typ == 0 || linkiZS.Count == 0)
            {
                return string.Empty;
            }
            // The IN list is opened here and closed after the loop with one parameter per order,
            // so it always has at least one item, because an empty linkiZS returned earlier.
            SqlCommand cmd = new SqlCommand("select distinct TrN_GIDNumer, TrN_NumerPelny from CDN.TraNag join CDN.TraElem on TrE_GIDNumer = TrN_GIDNumer where TrN_GIDTyp = @Typ and TrE_ZamTyp = 960 and TrE_ZamNumer in (", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@Typ", typ);
            for (int i = 0; i < linkiZS.Count; i++)
            {
                // Example: three orders give "@ZS0, @ZS1, @ZS2".
                cmd.CommandText += (i > 0 ? ", " : "") + "@ZS" + i;
                cmd.Parameters.AddWithValue("@ZS" + i, linkiZS[i]);
            }
            cmd.CommandText += ") order by TrN_GIDNumer";
            DataTable faktury = new DataTable();
            XLSession.XS.polaczSQL();
            new SqlDataAdapter(cmd).Fill(faktury);
            if (faktury.Rows.Count == 0)
            {
                return string.Empty;
            }
            using (ZaliczkoweForm f = new ZaliczkoweForm())
            {
                foreach (DataRow r in faktury.Rows)
                {
                    // List item i matches row i of faktury, which the loop below relies on.
                    f.lista.Items.Add(r[1] + " (" + r[0] + ")", true);
                }
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return string.Empty;
                }
                List<string> wybrane = new List<string>();
                foreach (int i in f.lista.CheckedIndices)
                {
                    wybrane.Add(faktury.Rows[i][0].ToString());
                }
                // Example: leaving GIDs 101 and 205 checked returns "101,205", and pressing OK
                // with nothing checked returns "".
                return string.Join(",", wybrane);
            }
        }
    }
}
