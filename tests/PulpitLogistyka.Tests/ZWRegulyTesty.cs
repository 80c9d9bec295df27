/*
 * Database-free checks of ZW's static rules and of positions built from an in-memory dsZWPanel.
 * The query builder and list titles are checked through parts of the text they return, and the
 * default krag through input and output code pairs. Rows added by dodaj feed the ZW constructor to
 * check the folia and filc flags and type filtering. Each test reloads the settings because one
 * test changes NumerCentrali.
 */
using System;
using System.Collections;
using System.Linq;
using PulpitLogistyka.Properties;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Reguły ZW, które nie potrzebują bazy: zapytanie i tytuł listy, domyślny krąg, folia i filc pozycji.
    /// </summary>
    public class ZWRegulyTesty
    {
        /// <summary>
        /// Reloading here undoes NumerCentrali = -3 from QueryBuilder_CentralaFiliaIDaty before the
        /// next test.
        /// </summary>
        public ZWRegulyTesty()
        {
            Settings.Default.Reload();
        }

        [Fact]
        public void QueryBuilder_CentralaFiliaIDaty()
        {
            // Only fragments are checked, so spacing in the rest of the text can change. The
            // literal "<= 2" and "<= 7" match the 2 and 7 passed here.
            string q = ZW.queryBuilder(1, true, true, true, true, false, 7, 2, false, false, 0, 0);
            Assert.StartsWith("select CDN.SPR_DOST_CENTR(Twr_Kod) as Dostepnosc, CDN.STanMagazynu(Twr_Kod, ZW_MAG_Z_Kod ,1) StanMAG,  *  from CDN.ZWPanelNowy2 ", q);
            Assert.Contains("where ((Filia_ID = 1 AND", q);
            Assert.Contains("SUBSTRING(ZW_MAG_Z_KOD,1,1) = 'P'", q);
            Assert.Contains("and DATEDIFF(DAY, CURRENT_TIMESTAMP,ZW_Realizacja ) <= 2 AND DATEDIFF(DAY,ZW_Realizacja,CURRENT_TIMESTAMP ) <= 7", q);
            Assert.EndsWith(" ORDER BY Knt_Kod, ZS_NumerPelny ", q);

            // With NumerCentrali at -3, the same filia 1 call is expected to show '0' for
            // availability and stock, filter on Filia_ID = 3 and leave out date limits.
            Srodowisko.Ustaw("NumerCentrali", -3);
            q = ZW.queryBuilder(1, true, true, false, false, false, 0, 0, false, false, 2026, 0);
            Assert.Contains(" '0' as Dostepnosc,  '0' as StanMAG, ", q);
            Assert.Contains("where ( ( (ISNUll(ZS_IloscPozostala,0)>0  and Filia_ID = 3 and ZS_Stan in (3,5)  )))", q);
            Assert.DoesNotContain("DATEDIFF", q);
            Assert.Contains(") and  ZW_Rok = 2026", q);

            // With the tenth argument true, the query reads CDN.ZSPanel and filters by
            // ZS_Realizacja and ZS_Rok instead of the ZW columns.
            q = ZW.queryBuilder(7, false, false, true, true, false, 5, 0, false, true, 2026, 0);
            Assert.Contains(" '0' as Dostepnosc,  '0' as StanMAG,  *  from CDN.ZSPanel  where DATEDIFF(DAY, CURRENT_TIMESTAMP,ZS_Realizacja ) <= 0", q);
            Assert.Contains(" and  ZS_Rok = 2026", q);
            q = ZW.queryBuilder(7, false, true, false, false, true, 5, 5, false, true, 0, 0);
            Assert.Contains("where (ISNUll(ZS_IloscPozostala,0)>0  and Filia_ID  = 7)", q);
        }

        [Fact]
        public void TytulListy()
        {
            Assert.Equal("Lista  aktualnych (także zrealizowanych) Zamówień sprzedaży w roku 2026",
                ZW.createTytulListy(1, false, true, true, true, true, 0, 0, false, true, 2026));
            // Arguments 3 and 4 give the range Today-3 to Today+4. The expected text uses the
            // current culture's short date format.
            string t = ZW.createTytulListy(1, true, false, true, true, false, 3, 4, true, false, 0);
            Assert.Equal("Lista  aktualnych i archiwalnych  Zamówień wewnętrznych za okres od " + DateTime.Today.AddDays(-3).ToShortDateString()
                + " do " + DateTime.Today.AddDays(4).ToShortDateString(), t);
            Assert.Contains("(z uwzględnieniem nierozliczonych", ZW.createTytulListy(1, true, true, true, true, true, 0, 0, true, false, 0));
        }

        [Fact]
        public void DomyslnyKrag()
        {
            Assert.Equal("KR.W.CA", ZW.domyslnyKrag("BL.W.PO.GANTI.050"));
            Assert.Equal("KR.W.HD", ZW.domyslnyKrag("BL.W.PO.HX123.050"));
            Assert.Equal("KR.S.PO", ZW.domyslnyKrag("BL.S.PO.RAL.050"));
            Assert.Equal("KR.S.HD", ZW.domyslnyKrag("BL.S.PO.SA123.050"));
            Assert.Equal("KR.W.AC", ZW.domyslnyKrag("BL.W.AC.050"));
            Assert.Equal("KR.S.OC", ZW.domyslnyKrag("BL.S.OC.050"));
            Assert.Equal("KR.S.CA", ZW.domyslnyKrag("BL.S.CA.050"));
            // A second segment the rules do not know yields only the prefix "KR.".
            Assert.Equal("KR.", ZW.domyslnyKrag("BL.X.050"));
        }

        [Fact]
        public void FoliaIFilcPozycji()
        {
            dsZWPanel ds = new dsZWPanel();
            dodaj(ds, 1, "S", "BL.S.PO.1", "", "TAK");
            dodaj(ds, 2, "S", "BL.S.OC.1", "", "");
            dodaj(ds, 3, "O", "OB.1", "", "nie");
            dodaj(ds, 4, "O", "OB.AC.1", " tak ", "");
            dodaj(ds, 5, "T", "TW.1", "", "");
            dodaj(ds, 6, "S", "BL.S.PO.2", "NIE", "");
            // Expected folia per row. Row 4's " tak ", with spaces and lower case, still counts,
            // while rows 1 and 5, with no folia value, do not. Filc is expected only for row 0,
            // whose value is "TAK".
            bool[] folia = { true, false, true, true, false, false };
            for (int i = 0; i < folia.Length; i++)
            {
                // Every row has its own gid, so each ZW is expected to have that row's position as
                // its first child node.
                ZW z = new ZW(ds, (dsZWPanel.ZamowieniaRow)ds.Zamowienia.Rows[i]);
                ZWPozycja zp = (ZWPozycja)z.Nodes[0];
                Assert.Equal(folia[i], zp.folia);
                Assert.Equal(i == 0, zp.filc);
            }
        }

        [Fact]
        public void ZostawOkresloneTypy_DwieKolejnePozycjeInnegoTypu()
        {
            // All three rows share gid 1, so one ZW gets T, O and S positions. The two positions
            // to remove come one after another, which catches a removal loop that skips the node
            // after a removed one.
            dsZWPanel ds = new dsZWPanel();
            dodaj(ds, 1, "T", "TW.1", "", "");
            dodaj(ds, 1, "O", "OB.1", "", "");
            dodaj(ds, 1, "S", "BL.S.PO.1", "", "");
            ZW z = new ZW(ds, (dsZWPanel.ZamowieniaRow)ds.Zamowienia.Rows[0]);
            // The Hashtable is keyed by the node's Name, with the ZW as its value.
            ZW.ZostawOkresloneTypy(new Hashtable { { z.Name, z } }, "S");
            Assert.Equal(new[] { "S" }, z.Nodes.Cast<ZWPozycja>().Select(p => p.Typ));
        }

        /// <summary>
        /// Fills only the columns these tests use. ZS_Waluta is always PLN and NumerPelny is "ZW-"
        /// plus the gid.
        /// </summary>
        private static void dodaj(dsZWPanel ds, int gid, string typ, string kod, string folia, string filc)
        {
            dsZWPanel.ZamowieniaRow r = (dsZWPanel.ZamowieniaRow)ds.Zamowienia.NewRow();
            r["ZW_GIDNumer"] = gid;
            r["ZW_NumerPelny"] = "ZW-" + gid;
            r["Twr_Typ"] = typ;
            r["Twr_Kod"] = kod;
            r["A_ZW_Folia"] = folia;
            r["A_ZW_Filc"] = filc;
            r["ZS_Waluta"] = "PLN";
            ds.Zamowienia.Rows.Add(r);
        }
    }
}
