using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Wybór dostawy towaru do ręcznej rezerwacji: dostawy z pozostałą ilością w magazynach, których kod zaczyna się
    /// od filtra (pusty filtr: wszystkie magazyny).
    /// </summary>
    public partial class WybierzDostaweForm : Form
    {
        public WybierzDostaweForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zwraca dostawę wskazaną w liście po OK albo null (Anuluj, pusta lista).
        /// </summary>
        public static dsDostawy.DostawyRow WybierzDostawe(int twrNumer, string magFiltr)
        {
            using (WybierzDostaweForm f = new WybierzDostaweForm())
            {
                SqlDataAdapter adapter = new SqlDataAdapter("select DstGID DstId, DstMag MagId, DstMagKod MagKod, DstTwrKod TwrKod, DstCecha Cecha, DstIlosc Ilosc from CDN.DostawyView where DstTwrGID = @Twr and DstMagKod like @Mag order by DstData, DstGID", XLSession.XS.conn);
                adapter.SelectCommand.Parameters.AddWithValue("@Twr", twrNumer);
                adapter.SelectCommand.Parameters.AddWithValue("@Mag", magFiltr + "%");
                adapter.Fill(f.dsDostawy1.Dostawy);
                if (f.ShowDialog() == DialogResult.OK && f.siatka.CurrentRow != null)
                {
                    return (dsDostawy.DostawyRow)((DataRowView)f.siatka.CurrentRow.DataBoundItem).Row;
                }
            }
            return null;
        }
    }
}
