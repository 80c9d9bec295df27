using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Wybór nowego magazynu źródłowego zamówień spośród magazynów systemu XL.
    /// </summary>
    public partial class WybierzMagazynForm : Form
    {
        public WybierzMagazynForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zwraca kod wybranego magazynu po OK albo null (Anuluj).
        /// </summary>
        public static string WybierzMagazyn()
        {
            using (WybierzMagazynForm f = new WybierzMagazynForm())
            {
                dodajMagazyny(f.cbMagazyn);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    return (string)f.cbMagazyn.SelectedItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Dodaje do listy kody magazynów systemu XL.
        /// </summary>
        public static void dodajMagazyny(ComboBox lista)
        {
            XLSession.XS.polaczSQL();
            using (SqlDataReader r = new SqlCommand("select Mag_Kod from CDN.Magazyny order by Mag_Kod", XLSession.XS.conn).ExecuteReader())
            {
                while (r.Read())
                {
                    lista.Items.Add(r.GetString(0));
                }
            }
        }
    }
}
