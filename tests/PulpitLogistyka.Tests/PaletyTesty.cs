/*
 * Tests pallet settlement for settled ZW lines. The seed data has settlements ZWR 1 and ZWR 2,
 * each with one pallet left to settle. The constructor resets the database and empties the static
 * pallet and closing tables of dsRozliczPalety, because those tables would otherwise carry rows
 * from one test to the next. Documents are opened and closed directly through the cdn_api calls on
 * the program's session, then handed to dsZW, WPForm, PaletyForm or ZamykanieZamowienForm. Two SQL
 * helpers read the results: Rozliczenia counts one-pallet settlement rows per settlement, link
 * type and document, and DoRozl reads the pallets still to settle.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using cdn_api;
using polanski_lib;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Palety rozliczonych pozycji ZW (seed: ZWR 1 = ZW 211, ZWR 2 = ZW 206, po 1 palecie do rozliczenia).
    /// </summary>
    public class PaletyTesty
    {
        public PaletyTesty()
        {
            Srodowisko.NowaBaza();
            dsRozliczPalety.palety.Clear();
            dsRozliczPalety.zamkniecia.Clear();
        }

        private static int Dokument(int typ, string akronim, string magZ, string magD, int expoNorm, out XLDokumentNagInfo_20171 dok)
        {
            // Builds the header for the API version of the session. It links the document to
            // orders of type 960 and passes magD as null when the document has no target
            // warehouse.
            dok = new XLDokumentNagInfo_20171 { Wersja = XLSession.ApiWersja, Typ = typ, Tryb = 1, Akronim = akronim, MagazynZ = magZ,
                MagazynD = magD, ZamTyp = 960, ExpoNorm = expoNorm };
            // The variable starts at 111 before it is passed by ref to XLNowyDokument, which
            // returns 0 on success as asserted and writes the document id back into it.
            int dokid = 111;
            Assert.Equal(0, cdn_api.cdn_api.XLNowyDokument(XLSession.XS.sesja, ref dokid, dok));
            return dokid;
        }

        private static void PozycjaZamknij(int dokid, string kod, string ilosc, int dst, int zamNumer)
        {
            Assert.Equal(0, cdn_api.cdn_api.XLDodajPozycje(dokid, new XLDokumentElemInfo_20171 { Wersja = XLSession.ApiWersja, TowarKod = kod,
                Ilosc = ilosc, DstNumer = dst, ZamTyp = 960, ZamNumer = zamNumer, ZamLp = 1 }));
            Assert.Equal(0, cdn_api.cdn_api.XLZamknijDokument(dokid, new XLZamkniecieDokumentuInfo_20171 { Wersja = XLSession.ApiWersja, Tryb = 1 }));
        }

        private static int Rozliczenia(int zwrId, int typ, int trnNumer)
        {
            return Srodowisko.Liczba("select count(*) from CDN.ZWRozliczPalety where ZrP_ZWRId = @p0 and ZrP_LinkTyp = @p1 and ZrP_TrnNumer = @p2"
                + " and ZrP_Ilosc = 1 and ZrP_Ope = 1", zwrId, typ, trnNumer);
        }

        private static int DoRozl(int zwrId)
        {
            return Srodowisko.Liczba("select ZwR_IloscPaletDoRozl from CDN.ZWRozlicz where ZWR_Id = @p0", zwrId);
        }

        private static Hashtable Zaznacz(PulpitForm okno, params int[] zw)
        {
            Hashtable h = new Hashtable();
            // Collects the tree nodes whose ZW number is listed, keyed by node name, in the same
            // Hashtable form that PaletyForm and ZamykanieZamowienForm take.
            foreach (ZW z in ((TreeView)okno.Controls.Find("drzewo", true)[0]).Nodes.Cast<ZW>().Where(z => zw.Contains(z.ZWGIDNumer)))
            {
                h[z.Name] = z;
            }
            return h;
        }

        [Fact]
        public void PobierzPaletyDlaZW_PozycjaPaletDokumentuIRozliczenieRaz()
        {
            XLDokumentNagInfo_20171 dok;
            int dokid = Dokument(2033, "NOWAK", "<WSZ>", null, 20, out dok);
            // Asks for pallets for ZWR 2, then ZWR 1, then ZWR 2 again and finally for 0. The
            // repeat and the 0 call must add nothing, because the document ends up with exactly
            // two lines.
            new dsZW().pobierzPaletyDlaZW(2, dokid, 0, 20);
            new dsZW().pobierzPaletyDlaZW(1, dokid, 1, 20);
            new dsZW().pobierzPaletyDlaZW(2, dokid, 0, 20);
            new dsZW().pobierzPaletyDlaZW(0, dokid, 0, 20);
            Assert.Equal(0, cdn_api.cdn_api.XLZamknijDokument(dokid, new XLZamkniecieDokumentuInfo_20171()));

            // Compares the two pallet lines of item 40 by line number as "quantity VAT-flag scrap"
            // strings, with the quantity cast to int.
            Assert.Equal("1 1 0;1 2 1", string.Join(";", Enumerable.Range(1, 2).Select(lp => Srodowisko.Skalar("select TrE_Ilosc::int || ' ' ||"
                + " TrE_FlagaVat || ' ' || TrE_Zlom from CDN.TraElem where TrE_GIDNumer = @p0 and TrE_GIDLp = @p1 and TrE_TwrNumer = 40", dok.GIDNumer, lp))));
            Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.TraElem where TrE_GIDNumer = @p0", dok.GIDNumer));
            Assert.Equal(98, Srodowisko.Liczba("select Dst_Ilosc from CDN.Dostawy where Dst_GIDNumer = 530"));
            Assert.Equal(1, Rozliczenia(1, 2, dok.GIDNumer));
            Assert.Equal(1, Rozliczenia(2, 2, dok.GIDNumer));
            // Both settlements are fully settled, and each has exactly one settlement row linked
            // to the document.
            Assert.Equal(0, DoRozl(1) + DoRozl(2));
        }

        [Fact]
        public void WPForm_WydanieZDokumentem_AnulujNicOKZapisuje_BezPaletBezOkna()
        {
            XLDokumentNagInfo_20171 dok;
            WPForm pm = new WPForm();
            int dokid = Dokument(2033, "NOWAK", "<WSZ>", null, 0, out dok);
            // The form is set to pallet issue with automatic issue type and loads the pallet stock
            // before the document line is closed and the window refreshed.
            pm.dsRozliczPalety1.trybWydaniePalet = true;
            pm.dsRozliczPalety1.TypWydania = dsRozliczPalety.Typ.WydanieAutomat;
            pm.dsRozliczPalety1.PobierzStanPalet();
            PozycjaZamknij(dokid, "BL.S.OC.DX51D.TKS.ZN.050.Z275.T18", "60", 522, 206);
            pm.aktualizujOkno();
            // The queue answers the two modal windows in order. The first shown form is cancelled
            // and saves nothing, and the second is confirmed, so one automatic-issue row is
            // written and the pallets to settle drop to 0.
            using (Dialogi d = new Dialogi(DialogResult.Cancel, (Func<Form, DialogResult>)(f => DialogResult.OK)))
            {
                Assert.Equal(DialogResult.Cancel, pm.ShowDialog());
                Assert.Equal(1, DoRozl(2));
                Assert.Equal(DialogResult.OK, pm.ShowDialog());
                Assert.Equal(2, d.Pokazane.Count);
            }
            Assert.Equal(1, Rozliczenia(2, (int)dsRozliczPalety.Typ.WydanieAutomat, dok.GIDNumer));
            Assert.Equal(0, DoRozl(2));
            Assert.Equal(1, Srodowisko.Liczba("select count(*) from CDN.ZWRozliczPalety"));

            WPForm pusty = new WPForm();
            dokid = Dokument(2033, "KOWALSKI", "<WSZ>", null, 0, out dok);
            pusty.dsRozliczPalety1.trybWydaniePalet = true;
            pusty.dsRozliczPalety1.PobierzStanPalet();
            // The order line here comes with no pallets to settle, so ShowDialog returns None and
            // no window is shown at all.
            PozycjaZamknij(dokid, "TW.WKRET.4.8X35", "300", 0, 201);
            pusty.aktualizujOkno();
            using (Dialogi d = new Dialogi(DialogResult.OK))
            {
                Assert.Equal(DialogResult.None, pusty.ShowDialog());
                Assert.Empty(d.Pokazane);
            }
        }

        [Fact]
        public void RozliczZnaczone_PoPrzesunieciuTylkoZamowieniaZMMW_BezPrzesunieciaReszta()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                Hashtable zaznaczone = Zaznacz(okno, 206, 211);
                XLDokumentNagInfo_20171 dok;
                // The moving document goes from PROD to KRA, and its line takes delivery 520 for
                // order 111.
                int dokid = Dokument(1603, null, "PROD", "KRA", 0, out dok);
                PozycjaZamknij(dokid, "BL.S.PO.DX51D.ARC.R3009.050.Z275.MODENA", "2,75", 520, 111);
                using (Dialogi d = new Dialogi(DialogResult.OK, DialogResult.OK))
                {
                    // With the flag set, only ZWR 1 gets a moving-type row and ZWR 2 keeps its
                    // pallet. With the flag cleared, the rest is settled once; the repeat call and
                    // the empty selection show no further windows.
                    PaletyForm.rozliczZnaczone(zaznaczone, true);
                    Assert.Equal(1, Rozliczenia(1, (int)dsRozliczPalety.Typ.Przesuniecie, dok.GIDNumer));
                    Assert.Equal(1, DoRozl(2));
                    PaletyForm.rozliczZnaczone(zaznaczone, false);
                    PaletyForm.rozliczZnaczone(zaznaczone, false);
                    PaletyForm.rozliczZnaczone(new Hashtable(), false);
                    Assert.Equal(2, d.Pokazane.Count);
                }
                Assert.Equal(1, Rozliczenia(2, (int)dsRozliczPalety.Typ.Rozliczenie, 0));
                // Two rows in total: one moving row for ZWR 1 and one settlement row for ZWR 2.
                Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.ZWRozliczPalety"));
            }
        }

        [Fact]
        public void Zamknij_PaletyRozliczoneRazPowiazaniemZamkniecia_AnulowanieNic()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                ZW z = Zaznacz(okno, 206).Values.Cast<ZW>().Single();
                using (Dialogi d = new Dialogi(DialogResult.Cancel, DialogResult.OK))
                {
                    // The first queued answer cancels closing through the form, so ZWR 2 still has
                    // one pallet.
                    ZamykanieZamowienForm.ZamknikDok(z, dsRozliczPalety.LINK_ZAMKNIECIE_TYP);
                    Assert.Equal(1, DoRozl(2));
                    // Zamknij is called twice but shows only one more window. Its pallets are
                    // settled once with the closing link type and the order reaches state 51.
                    z.Zamknij();
                    z.Zamknij();
                    Assert.Equal(2, d.Pokazane.Count);
                }
                Assert.Equal(1, Rozliczenia(2, dsRozliczPalety.LINK_ZAMKNIECIE_TYP, 0));
                Assert.Equal(1, Srodowisko.Liczba("select count(*) from CDN.ZWRozliczPalety"));
                Assert.Equal(51, Srodowisko.Liczba("select ZaN_Stan from CDN.ZamNag where ZaN_GIDNumer = 206"));
            }
        }
    }
}
