/*
 * Shows a document's positions one warehouse at a time and prints a WM for the chosen warehouse.
 * PokazWM loads the positions and opens the form only if there is at least one. The constructor
 * builds a distinct warehouse list and a matching combo item for each. The combo index selects the
 * warehouse, which both filters the grid and limits the printout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;
using PulpitLogistyka.Properties;

namespace PulpitLogistyka
{
    /// <summary>
    /// Dokumenty magazynowe (WM) do dokumentu: pozycje dokumentu z magazynu źródłowego, jeden WM na magazyn, z wydrukiem.
    /// </summary>
    public partial class WMForm : Form
    {
        private int gidNumer;
        private int gidTyp;
        private DataTable pozycje;
        private DataTable magazyny;

        public WMForm(int gidNumer, int gidTyp, DataTable pozycje)
        {
            InitializeComponent();
            this.gidNumer = gidNumer;
            this.gidTyp = gidTyp;
            this.pozycje = pozycje;
            // Rows[0] exists because PokazWM returns before building the form when the table is
            // empty.
            Text = "WM do dokumentu " + pozycje.Rows[0]["Dokument"];
            dgvPozycje.DataSource = pozycje.DefaultView;
            // The distinct warehouse rows come out in the same order as the combo items added
            // below. This lets cbWM.SelectedIndex be used directly as a row index into magazyny.
            magazyny = pozycje.DefaultView.ToTable(true, "MagNumer", "Magazyn");
            foreach (DataRow r in magazyny.Rows)
            {
                cbWM.Items.Add("WM " + r["Magazyn"]);
            }
            // Setting the index from -1 to 0 raises SelectedIndexChanged, which applies the first
            // filter. It must come after magazyny is filled, because the handler reads it.
            cbWM.SelectedIndex = 0;
        }

        /// <summary>
        /// Pokazuje (modalnie) pozycje dokumentu według magazynów: magazyn, towar, ilość, dostawa i cecha, z elementów i
        /// subelementów dokumentu. Dokument bez pozycji niczego nie pokazuje.
        /// </summary>
        public static void PokazWM(int gidNumer, int gidTyp)
        {
            // Each element keeps its quantity minus its subelements at its own warehouse, and each
            // subelement is listed at its own warehouse. For example, 10 with 4 split off to
            // warehouse B gives 6 at A and 4 at B. Zero rows are dropped.
            SqlDataAdapter adapter = new SqlDataAdapter("select n.TrN_NumerPelny Dokument, m.Mag_GIDNumer MagNumer, m.Mag_Kod Magazyn, t.Twr_Kod Towar,"
                + " t.Twr_Nazwa Nazwa, x.Ilosc, x.Dostawa, x.Cecha from (select e.TrE_GIDNumer nr, e.TrE_TwrNumer twr, e.TrE_MagNumer mag,"
                + " e.TrE_Ilosc - ISNULL((select sum(s.TrS_Ilosc) from CDN.TraSElem s where s.TrS_GIDNumer = e.TrE_GIDNumer and s.TrS_GIDLp = e.TrE_GIDLp), 0) Ilosc,"
                + " e.TrE_DstNumer Dostawa, e.TrE_Cecha Cecha from CDN.TraElem e where e.TrE_GIDNumer = @Numer and e.TrE_GIDTyp = @Typ"
                + " union all select e.TrE_GIDNumer, e.TrE_TwrNumer, s.TrS_MagNumer, s.TrS_Ilosc, s.TrS_DstNumer, s.TrS_Cecha from CDN.TraSElem s"
                + " join CDN.TraElem e on e.TrE_GIDNumer = s.TrS_GIDNumer and e.TrE_GIDLp = s.TrS_GIDLp where e.TrE_GIDNumer = @Numer and e.TrE_GIDTyp = @Typ) x"
                + " join CDN.TraNag n on n.TrN_GIDNumer = x.nr join CDN.TwrKarty t on t.Twr_GIDNumer = x.twr join CDN.Magazyny m on m.Mag_GIDNumer = x.mag"
                + " where x.Ilosc <> 0 order by m.Mag_Kod, t.Twr_Kod", XLSession.XS.conn);
            adapter.SelectCommand.Parameters.AddWithValue("@Numer", gidNumer);
            adapter.SelectCommand.Parameters.AddWithValue("@Typ", gidTyp);
            DataTable pozycje = new DataTable();
            adapter.Fill(pozycje);
            if (pozycje.Rows.Count == 0)
            {
                return;
            }
            using (WMForm f = new WMForm(gidNumer, gidTyp, pozycje))
            {
                f.ShowDialog();
            }
        }

        private int magazyn()
        {
            return Convert.ToInt32(magazyny.Rows[cbWM.SelectedIndex]["MagNumer"]);
        }

        private void cbWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            pozycje.DefaultView.RowFilter = "MagNumer = " + magazyn();
        }

        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            // The print filter pairs the document's type and number with the selected warehouse.
            XLSession.XS.drukujXL(Settings.Default.Wydruk_WM_XL, "TrN_GIDTyp=" + gidTyp + " AND TrN_GIDNumer=" + gidNumer + " AND Mag_GIDNumer=" + magazyn(), false);
        }
    }
}
