using System.Linq;
using System.Windows.Forms;
using polanski_lib;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Kod programu przez zastępczy SQL Server: lista zamówień, procedury i błąd SQL.
    /// </summary>
    public class BazaTesty
    {
        public BazaTesty()
        {
            Srodowisko.NowaBaza();
        }

        private static int[] odswiez(bool wewnetrzne, int centrum)
        {
            ZW.odswiezListeZamowien(centrum, wewnetrzne, true, true, true, false, 30, 30, false, false, 0, 0);
            return ZW.ListaZamowien.Zamowienia.Select(r => wewnetrzne ? r.ZW_GIDNumer : r.ZS_GIDNumer).Distinct().OrderBy(g => g).ToArray();
        }

        [Fact]
        public void OdswiezListeZamowien_ZamowieniaOddzialuWewnetrzneISprzedazy()
        {
            Srodowisko.Ustaw("NumerCentrali", -2);
            Assert.Equal(new[] { 211, 212 }, odswiez(true, 1));
            Assert.Equal(new[] { 101, 102, 104, 105, 106, 107, 108 }, odswiez(false, 1));
            Assert.Equal(new[] { 111, 112 }, odswiez(false, 2));
            dsZWPanel.ZamowieniaRow r = ZW.ListaZamowien.Zamowienia.First(z => z.ZS_GIDNumer == 112);
            Assert.Equal(new object[] { "DACHPOL", "KRA", 30m }, new object[] { r.Knt_Kod, r.ZS_MAG_Kod, r.ZS_IloscZam });

            // zapytanie listy się nie udaje: użytkownik dostaje komunikat
            Srodowisko.Skalar("alter view CDN.ZWPanelNowy2 rename to ZWPanelNowy2Brak");
            using (Dialogi d = new Dialogi(DialogResult.OK))
            {
                Assert.Empty(odswiez(true, 1));
                Assert.Contains("listy zamówień", d.Pokazane.Single());
            }
        }

        [Fact]
        public void ZamMagZrodlowy_ZmianaWidocznaPoOdswiezeniu_BladSqlDajeFalse()
        {
            Assert.True(ZW.ZamMagZrodlowy(212, 1, "MAG"));
            odswiez(false, 2);
            Assert.Equal("MAG", ZW.ListaZamowien.Zamowienia.Single(r => r.ZW_GIDNumer == 212).ZW_MAG_Z_Kod);
            Assert.False(ZW.ZamMagZrodlowy(212, 1, "BRAK"));
            Assert.False(XLSession.XS.wykonajPolecenieSQL("update CDN.NieMaTakiejTabeli set x = 1"));
            Assert.Equal("MAG", XLSession.XS.getSqlSingleValue("select Mag_Kod from CDN.Magazyny where Mag_GIDNumer = 2"));
        }
    }
}
