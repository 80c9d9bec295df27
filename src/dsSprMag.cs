using System.Data.SqlClient;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Sprawdzenie stanu magazynowego przed wydaniem pozycji zamówienia.
    /// </summary>
    public class dsSprMag
    {
        /// <summary>
        /// Kod magazynu, z którego wydać pozycję: własny magazyn pozycji (ZW_MAG_Z_Kod, dla ZS ZS_MAG_Kod), gdy ma dość
        /// towaru (CDN.STanMagazynu), inaczej magazyn, który ma dość (najpierw magazyn dostawy pozycji), a gdy takiego nie
        /// ma, własny magazyn pozycji.
        /// </summary>
        public string sprawdzStanDla(dsZWPanel.ZamowieniaRow row, bool isZS)
        {
            string magazyn = isZS ? row.ZS_MAG_Kod : row.ZW_MAG_Z_Kod;
            SqlCommand cmd = new SqlCommand("select Mag_Kod from CDN.Magazyny where CDN.STanMagazynu(@Kod, Mag_Kod, 1) >= @Ilosc"
                + " order by case when Mag_Kod = @Mag then 0 when Mag_GIDNumer = @DstMag then 1 else 2 end, Mag_GIDNumer", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@Kod", row.Twr_Kod);
            cmd.Parameters.AddWithValue("@Ilosc", row.Ilosc);
            cmd.Parameters.AddWithValue("@Mag", magazyn);
            cmd.Parameters.AddWithValue("@DstMag", row.PW_Mag_GIDNumer);
            XLSession.XS.polaczSQL();
            object kod = cmd.ExecuteScalar();
            return kod == null ? magazyn : (string)kod;
        }
    }
}
