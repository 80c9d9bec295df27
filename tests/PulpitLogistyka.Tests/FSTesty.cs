using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using polanski_lib;
using PulpitLogistyka.Properties;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// FS i PA z głównego okna: dokumenty na kontrahenta i walutę, złom na osobnym dokumencie z odwrotnym obciążeniem,
    /// faktury zaliczkowe, paragony, palety.
    /// </summary>
    public class FSTesty
    {
        public FSTesty()
        {
            Srodowisko.NowaBaza();
        }

        // Dokumenty sprzedaży w kolejności: numer:odwrotne obciążenie:związane:towary=ilości
        private static string Dokumenty()
        {
            DataTable t = new DataTable();
            new SqlDataAdapter("select TrN_NumerPelny, TrN_OdwrObc, TrN_Zwiazane, Twr_Kod, TrE_Ilosc from CDN.TraNag join CDN.TraElem on TrE_GIDNumer = TrN_GIDNumer"
                + " join CDN.TwrKarty on Twr_GIDNumer = TrE_TwrNumer where TrN_GIDTyp in (2033, 2034, 2037) order by TrN_NumerPelny, TrE_GIDLp", Settings.Default.PolaczenieSQL).Fill(t);
            return string.Join(" ", t.Rows.Cast<DataRow>().GroupBy(r => r[0] + ":" + r[1] + ":" + r[2]).Select(g => g.Key + ":" + string.Join(",", g.Select(r => r[3] + "=" + ((decimal)r[4]).ToString("0.##")))));
        }

        private static List<string> Uruchom(OperacjeState operacja, Func<Form, DialogResult> odpowiedz, params int[] zw)
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                foreach (int g in zw)
                {
                    ((TreeView)okno.Controls.Find("drzewo", true)[0]).Nodes.Cast<ZW>().Single(z => z.ZWGIDNumer == g).Checked = true;
                }
                using (Dialogi d = new Dialogi(Enumerable.Repeat<object>(odpowiedz, 20).ToArray()))
                {
                    StartTesty.Kliknij(okno, operacja);
                    return d.Pokazane;
                }
            }
        }

        [Fact]
        public void FS_KrajowyZlomOsobno_ZagranicznyWDT_FiliaIZafakturowanePominiete()
        {
            string rok = DateTime.Today.ToString("yy");
            Uruchom(OperacjeState.FS, f => f is ZaliczkoweForm || f is WMForm ? DialogResult.OK : DialogResult.No, 201, 202, 211);
            Assert.Equal("FS-1/" + rok + "/CEM:1:906:ZL.STAL=500 FS-2/" + rok + "/CEM:0:906:TW.WKRET.4.8X35=300 FSE-1/" + rok + "/WDT-C:0::TW.WKRET.4.8X35=1000", Dokumenty());
            Assert.Equal(new object[] { 2, 0m, "E" }, new object[] { Srodowisko.Liczba("select TrE_FlagaVat from CDN.TraElem join CDN.TwrKarty on Twr_GIDNumer = TrE_TwrNumer where Twr_Kod = 'ZL.STAL'"),
                Convert.ToDecimal(Srodowisko.Skalar("select TrE_StawkaPod from CDN.TraElem join CDN.TwrKarty on Twr_GIDNumer = TrE_TwrNumer where Twr_Kod = 'ZL.STAL'")),
                Srodowisko.Skalar("select TrE_Vat from CDN.TraElem join CDN.TwrKarty on Twr_GIDNumer = TrE_TwrNumer where Twr_Kod = 'ZL.STAL'") });
            Assert.Equal(0, Srodowisko.Liczba("select count(*) from CDN.TraElem where TrE_GIDTyp in (2033, 2037) and TrE_ZamNumer = 211"));

            string przed = Dokumenty();
            Uruchom(OperacjeState.FS, f => DialogResult.OK, 201, 202);
            Assert.Equal(przed, Dokumenty());
        }

        [Fact]
        public void FS_DokumentOdrzuconyPrzezXL_BezPozycjiIZamkniecia()
        {
            // sesja XL, której XL już nie zna: nowy dokument odrzucony
            int sesja = XLSession.XS.sesja;
            XLSession.XS.sesja = 0;
            List<string> pokazane;
            try
            {
                pokazane = Uruchom(OperacjeState.FS, f => DialogResult.OK, 206);
            }
            finally
            {
                XLSession.XS.sesja = sesja;
            }
            Assert.Single(pokazane, p => p.Contains("Wystąpił błąd"));
            Assert.Contains(pokazane, p => p.Contains("Dodawania dokumentu FS"));
            Assert.Equal("", Dokumenty());
        }

        [Fact]
        public void PA_ParagonZWydaniemPalet()
        {
            Uruchom(OperacjeState.PA, f => f is WPForm || f is WMForm ? DialogResult.OK : DialogResult.No, 206);
            Assert.Equal("PA-1/" + DateTime.Today.ToString("yy") + "/CEP:0::BL.S.OC.DX51D.TKS.ZN.050.Z275.T18=60", Dokumenty());
            Assert.Equal(1, Srodowisko.Liczba("select count(*) from CDN.ZWRozliczPalety join CDN.TraNag on TrN_GIDNumer = ZrP_TrnNumer where TrN_GIDTyp = 2034 and ZrP_ZWRId = 2 and ZrP_Ilosc = 1"));
        }

        [Fact]
        public void FS_PaletyNaDokumencie_BezPodzialuJedenDokument()
        {
            Srodowisko.Ustaw("Fakturowanie_DodajPalety", true);
            Srodowisko.Ustaw("Fakturowanie_OsobneDokumentyNaOdwrotneObciazenie", false);
            Srodowisko.Ustaw("Fakturowanie_PokazWM", false);
            Srodowisko.Ustaw("Wydruk_WM_XL", "");
            Uruchom(OperacjeState.FS, f => DialogResult.OK, 201, 206);
            string rok = DateTime.Today.ToString("yy");
            Assert.Equal("FS-1/" + rok + "/CEM:0:906:ZL.STAL=500,TW.WKRET.4.8X35=300 FS-1/" + rok + "/CEP:0::BL.S.OC.DX51D.TKS.ZN.050.Z275.T18=60,PAL.EURO=1", Dokumenty());
            Assert.Equal(20, Srodowisko.Liczba("select TrN_ExpoNorm from CDN.TraNag where TrN_NumerPelny = @p0", "FS-1/" + rok + "/CEM"));
            Assert.Equal(0, Srodowisko.Liczba("select ZwR_IloscPaletDoRozl from CDN.ZWRozlicz where ZWR_Id = 2"));
        }
    }
}
