using System.Data.SqlClient;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Rozliczenia produkcji (dokumenty RW i PW zamówień) w bazie XL.
    /// </summary>
    public class RozliczDS
    {
        /// <summary>
        /// Cofa rozliczenie produkcji: surowiec pobrany przez RW wraca na swoje dostawy, dostawy przyjęte przez PW i oba
        /// dokumenty znikają, a CDN.ZWRozlicz i CDN.ZWPary tracą numery RW i PW. Procedura robi to w całości albo wcale
        /// (błąd, gdy inny dokument pobrał już z dostaw PW).
        /// </summary>
        public static void usunRozliczenie(int pwGID, int rwGID)
        {
            SqlCommand cmd = new SqlCommand("exec CDN.ZW_UsunRozliczenie @PW, @RW", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@PW", pwGID);
            cmd.Parameters.AddWithValue("@RW", rwGID);
            if (XLSession.XS.polaczSQL())
            {
                try
                {
                    cmd.ExecuteScalar();
                }
                catch (SqlException er)
                {
                    MessageBox.Show("Nie udało się usunąć rozliczenia: " + er.Message, "Usuwanie rozliczenia");
                }
            }
        }
    }
}
