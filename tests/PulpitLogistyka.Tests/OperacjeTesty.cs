/*
 * Tests ZW operations that act on checked orders in the main window's tree menu, static ZW calls
 * that have no screen of their own, czyRozliczone and the per-line reservation flags. xUnit
 * creates a new class instance for every test, so the constructor's Srodowisko.NowaBaza call runs
 * before each one. A test opens the window with StartTesty.Okno, finds order nodes by full number
 * through W and ticks them. It then clicks a menu item through Menu, which answers the modal
 * windows from a queue. Results are read back with SQL through Srodowisko, often with several
 * columns folded into one number so that a single assert checks them all.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PulpitLogistyka.Properties;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Pozostałe operacje na zaznaczonych zamówieniach (menu drzewa głównego okna), publiczne wywołania ZW bez
    /// własnego ekranu, czyRozliczone i flagi rezerwacji pozycji.
    /// </summary>
    public class OperacjeTesty
    {
        public OperacjeTesty()
        {
            Srodowisko.NowaBaza();
        }

        private static ZW W(PulpitForm okno, int numer, string seria)
        {
            // Builds the full order number from the number, the last two digits of the current
            // year and the series. A year ending in 07 gives "ZW-1/07/CEP", because the "00"
            // format keeps the leading zero.
            return StartTesty.Wezel(okno, "ZW-" + numer + "/" + (DateTime.Today.Year % 100).ToString("00") + "/" + seria);
        }

        // klika pozycję menu drzewa; okna modalne dostają odpowiedzi; zwraca ich teksty
        private static List<string> Menu(PulpitForm okno, string pozycja, params object[] odpowiedzi)
        {
            // The click must run inside the Dialogi scope so that each modal window the action
            // opens takes the next queued answer; Pokazane is read before the scope is disposed.
            using (Dialogi d = new Dialogi(odpowiedzi))
            {
                // Looks the menu item up by name on the tree's own context menu, so the name
                // passed in must match an item name exactly, or Items[pozycja] yields null.
                okno.Controls.Find("drzewo", true).Cast<TreeView>().Single().ContextMenuStrip.Items[pozycja].PerformClick();
                return d.Pokazane;
            }
        }

        private static int L(string sql, params object[] p)
        {
            return Srodowisko.Liczba(sql, p);
        }

        [Fact]
        public void Zamknij_ZamknieteZnikajaZListy()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                // Baseline taken before closing: two orders already have state 51, so the later
                // count of 2 for orders 204 and 211 proves that closing changed them.
                Assert.Equal(2, L("select count(*) from CDN.ZamNag where ZaN_Stan = 51"));
                W(okno, 1, "CEP").Checked = W(okno, 1, "KRP").Checked = true;
                Menu(okno, "mnuZamknij");
                Assert.Equal(2, L("select count(*) from CDN.ZamNag where ZaN_GIDNumer in (204, 211) and ZaN_Stan = 51"));
                // Order 104 is expected to move to state 3 when its ZW 204 is closed.
                Assert.Equal(3, L("select ZaN_Stan from CDN.ZamNag where ZaN_GIDNumer = 104"));
                TreeView drzewo = (TreeView)okno.Controls.Find("drzewo", true)[0];
                // Closed orders 204 and 211 must drop out of the tree. The node numbers are sorted
                // before the compare, so the order of nodes in the tree does not matter.
                Assert.Equal(new[] { 201, 202, 205, 206, 207, 208, 212, 221 }, drzewo.Nodes.Cast<ZW>().Select(z => z.ZWGIDNumer).OrderBy(g => g));
            }
        }

        [Fact]
        public void Drukuj_KartyLiczaKopieIKolor_PonownyWydrukPyta_EtykietyBezKopii()
        {
            string kopie = "select Atr_Wartosc from CDN.Atrybuty where Atr_ObiTyp = 960 and Atr_ObiNumer = 204 and Atr_Klasa = 'IloscKopii'";
            // Counts print log rows for the card report and the label report, both filtered on ZW
            // 204, and returns them as {cards, labels}.
            Func<int[]> wydruki = () => new[] { "Karta produkcyjna", "Etykieta wyrobu" }.Select(r => L("select count(*) from CDN.XLWydruki where Wyd_Raport = @p0 and Wyd_Filtr = '(ZaN_GIDTyp=960 AND ZaN_GIDNumer=204)'", r)).ToArray();
            using (PulpitForm okno = StartTesty.Okno())
            {
                W(okno, 1, "CEP").Checked = true;
                // A first print of the cards shows no question, logs one card and sets the copy
                // attribute to "1".
                Assert.Empty(Menu(okno, "mnuDrukujKarty"));
                Assert.Equal(new[] { 1, 0 }, wydruki());
                Assert.Equal("1", Srodowisko.Skalar(kopie));
                Assert.Equal(Settings.Default.Kolor_ZWTekstWydr, W(okno, 1, "CEP").ForeColor);

                // The node is ticked again before each menu action, so every operation runs on a
                // known selection.
                W(okno, 1, "CEP").Checked = true;
                // A reprint asks how many copies were already printed. Answering No leaves the log
                // at {1, 0}.
                Assert.Contains("wydrukowano już 1 kopi", Menu(okno, "mnuDrukujKarty", DialogResult.No).Single());
                Assert.Equal(new[] { 1, 0 }, wydruki());
                W(okno, 1, "CEP").Checked = true;
                // Printing the set after answering Yes logs one more card and one label, giving
                // {2, 1}, and raises the copy count to 2.
                Menu(okno, "mnuDrukujKomplet", DialogResult.Yes);
                Assert.Equal(new[] { 2, 1 }, wydruki());
                W(okno, 1, "CEP").Checked = true;
                // Printing labels alone asks nothing and logs a label ({2, 2}), but the copy
                // attribute stays at "2", so labels do not count as copies.
                Assert.Empty(Menu(okno, "mnuDrukujEtykiety"));
                Assert.Equal(new[] { 2, 2 }, wydruki());
                Assert.Equal("2", Srodowisko.Skalar(kopie));
                Assert.Equal(2, W(okno, 1, "CEP").getIloscKopii());
            }
        }

        [Fact]
        public void ZmienMagazyn_KodZListyMagazynow_AnulujNicNieZmienia()
        {
            // Counts lines of orders 104 and 204 that sit in warehouse 2. After the change there
            // are four of them, which ties the code "MAG" to warehouse number 2.
            string naMag = "select count(*) from CDN.ZamElem where ZaE_GIDNumer in (104, 204) and ZaE_MagNumer = 2";
            List<string> kody = null;
            using (PulpitForm okno = StartTesty.Okno())
            {
                W(okno, 1, "CEP").Checked = true;
                // Cancelling the warehouse dialog must change no line.
                Menu(okno, "mnuZmienMagazyn", DialogResult.Cancel);
                Assert.Equal(0, L(naMag));
                // The answer is a function: it records the combo's codes, picks "MAG" and
                // confirms. This shows that the list is sorted by code and that the change also
                // reaches the linked order 104.
                Menu(okno, "mnuZmienMagazyn", (Func<Form, DialogResult>)(f =>
                {
                    ComboBox c = (ComboBox)f.Controls.Find("cbMagazyn", true)[0];
                    kody = c.Items.Cast<string>().ToList();
                    c.SelectedItem = "MAG";
                    return DialogResult.OK;
                }));
                Assert.Equal(new[] { "KRA", "MAG", "PROD", "WRO" }, kody);
                Assert.Equal(4, L(naMag));
                Assert.All(W(okno, 1, "CEP").Nodes.Cast<ZWPozycja>(), p => Assert.Equal("MAG", p.MagZ));
            }
        }

        [Fact]
        public void Rezerwuj_DostawaWybranaWOknie_FiltrMagazynu_AnulujBezRezerwacji()
        {
            // Adds two deliveries of item 4 with 20 units each, one in warehouse 1 and one in
            // warehouse 2, and keeps their new ids for the window checks.
            int wProd = L("insert into CDN.Dostawy (Dst_TwrNumer, Dst_MagNumer, Dst_IloscPocz, Dst_Ilosc) values (4, 1, 20, 20) returning Dst_GIDNumer");
            int wMag = L("insert into CDN.Dostawy (Dst_TwrNumer, Dst_MagNumer, Dst_IloscPocz, Dst_Ilosc) values (4, 2, 20, 20) returning Dst_GIDNumer");
            // Packs the delivery and the reservation type into one integer. For example, delivery
            // 530 with type 1 reads as 5301, so one scalar checks both values.
            string rez = "select Rez_DstNumer * 10 + Rez_Typ from CDN.Rezerwacje where Rez_GIDNumer = 605";
            List<int> lista = null;
            // Answers the delivery window: it stores the sorted ids listed in the grid, moves the
            // current cell to the row of the warehouse-1 delivery and confirms.
            Func<Form, DialogResult> wybierz = f =>
            {
                DataGridView g = (DataGridView)f.Controls.Find("siatka", true)[0];
                lista = g.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells["DstId"].Value).OrderBy(i => i).ToList();
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["DstId"].Value == wProd).Cells[0];
                return DialogResult.OK;
            };
            using (new Dialogi(wybierz, DialogResult.Cancel))
            {
                // With an empty filter the window lists delivery 514 and both new deliveries, and
                // returns the chosen one. With filter "PROD" the queued Cancel makes the call
                // return null.
                Assert.Equal(wProd, WybierzDostaweForm.WybierzDostawe(4, "").DstId);
                Assert.Equal(new[] { 514, wProd, wMag }, lista);
                Assert.Null(WybierzDostaweForm.WybierzDostawe(4, "PROD"));
            }
            using (PulpitForm okno = StartTesty.Okno())
            {
                W(okno, 5, "CEP").Checked = true;
                // Cancelling the reservation window from the menu must not create reservation 605.
                Menu(okno, "mnuRezerwuj", DialogResult.Cancel);
                Assert.Equal(0, L(rez));
                W(okno, 5, "CEP").Checked = true;
                Menu(okno, "mnuRezerwuj", wybierz);
                // Opened from the menu, the list holds only 514 and the warehouse-1 delivery, so
                // the line's warehouse filters the choices. The reservation gets the chosen
                // delivery and type 1.
                Assert.Equal(new[] { 514, wProd }, lista);
                Assert.Equal(wProd * 10 + 1, L(rez));
                // ważna RezerwacjaRecznaIleDni dni (data XL: dni od 1800-12-28)
                Assert.Equal((DateTime.Today.AddDays(Settings.Default.RezerwacjaRecznaIleDni) - new DateTime(1800, 12, 28)).Days,
                    L("select Rez_DataWaznosci from CDN.Rezerwacje where Rez_GIDNumer = 605"));
                // After reserving, the node's first line reports the ZS resource reservation flag.
                Assert.True(((ZWPozycja)W(okno, 5, "CEP").Nodes[0]).ZSRezZasob);
            }
        }

        [Fact]
        public void UsunRozliczenie_DokumentyZnikajaStanWraca_PobranaDostawaPWBlokuje()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                W(okno, 3, "CEP").Checked = true;
                Menu(okno, "mnuUsunRozliczenie");
                // Both counts are summed, so zero means that documents 903 and 904 and delivery
                // 522 are all gone.
                Assert.Equal(0, L("select count(*) from CDN.TraNag where TrN_GIDNumer in (903, 904)") + L("select count(*) from CDN.Dostawy where Dst_GIDNumer = 522"));
                // Delivery 504 must return to 2500, so the quantity the removed documents drew
                // from it is given back.
                Assert.Equal(2500m, Srodowisko.Skalar("select Dst_Ilosc from CDN.Dostawy where Dst_GIDNumer = 504"));
                // The document numbers and line numbers in settlement 2 and its pair are summed.
                // Zero means every link was cleared.
                Assert.Equal(0, L("select RWNumer + PWNumer + PWLp + ZwP_RWNumer from CDN.ZWRozlicz join CDN.ZWPary on ZwP_ZWRId = ZWR_Id where ZWR_Id = 2"));
                Assert.NotEqual(Settings.Default.Kolor_ZW_Tlo_Rozliczone, W(okno, 3, "CEP").BackColor);
                Assert.False(W(okno, 3, "CEP").czyRozliczone());

                // ZW 211: RW 902 drew from delivery 503; another document (PW 905) draws from its PW's delivery 520: nothing changes
                Srodowisko.Skalar("insert into CDN.TraDst values (905, 1, 1, 520, 1)");
                W(okno, 1, "KRP").Checked = true;
                // With the extra TraDst row the removal fails: one message is shown and answered
                // OK, documents 901 and 902 stay, delivery 503 keeps 1957.43, and the order still
                // counts as settled.
                Assert.Contains("Nie udało się usunąć rozliczenia", Menu(okno, "mnuUsunRozliczenie", DialogResult.OK).Single());
                Assert.Equal(2, L("select count(*) from CDN.TraNag where TrN_GIDNumer in (901, 902)"));
                Assert.Equal(1957.43m, Srodowisko.Skalar("select Dst_Ilosc from CDN.Dostawy where Dst_GIDNumer = 503"));
                Assert.True(W(okno, 1, "KRP").czyRozliczone());
            }
        }

        [Fact]
        public void Paczka_DodajIUsun_WierszeListyIKolorTekstu()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                ZW z = W(okno, 1, "CEP");
                // Adds ZW 204 to a package and a shipment. Every list row of that order must then
                // carry the package and shipment number and text.
                z.DodajDoPaczki(new Paczka { GIDNumer = 77, NumerPelny = "PC-77" }, new Wysylka { GIDNumer = 88, List = "L-1" });
                dsZWPanel.ZamowieniaRow[] w = ZW.ListaZamowien.Zamowienia.Where(r => r.ZW_GIDNumer == 204).ToArray();
                Assert.All(w, r => Assert.Equal(new object[] { 77, "PC-77", 88, "L-1" }, new object[] { r.PC_PcGIDNumer, r.PC_PcNumerPelny, r.PC_WysGIDNumer, r.PC_WysList }));
                // A new ZW is built from the updated row because its text colour is derived when
                // the node is created. The existing node is not expected to repaint.
                Assert.Equal(Settings.Default.Kolor_ZWTekstZapl, new ZW(ZW.ListaZamowien, w[0], false).ForeColor);
                z.UsunZPaczki();
                // Removing the order from the package resets the numbers to 0 and the texts to "",
                // and the colour switches to the other setting.
                Assert.All(w, r => Assert.Equal(new object[] { 0, "", 0, "" }, new object[] { r.PC_PcGIDNumer, r.PC_PcNumerPelny, r.PC_WysGIDNumer, r.PC_WysList }));
                Assert.Equal(Settings.Default.Kolor_ZWTekstPotwier, new ZW(ZW.ListaZamowien, w[0], false).ForeColor);
            }
        }

        [Fact]
        public void ZmianyZamowienia_Linki_Atrybuty_CzasPalety_DataRealizacji()
        {
            // UsunLinki accepts a ZW number or a ZS number. For 204 it clears that order's ZS
            // links and leaves the five lines of 205 that point to ZS 105. Calling it with 105
            // then clears those.
            ZW.UsunLinki(204);
            Assert.Equal(0, L("select count(*) from CDN.ZamElem where ZaE_GIDNumer = 204 and ZaE_ZSNumer <> 0"));
            Assert.Equal(5, L("select count(*) from CDN.ZamElem where ZaE_GIDNumer = 205 and ZaE_ZSNumer = 105"));
            ZW.UsunLinki(105);
            Assert.Equal(0, L("select count(*) from CDN.ZamElem where ZaE_GIDNumer = 205 and ZaE_ZSNumer <> 0"));
            ZW.UsunAtrybuty(206);
            Assert.Equal(0, L("select count(*) from CDN.Atrybuty where Atr_ObiNumer = 206"));
            // Removing the attributes of 206 must not touch the two attributes of 211.
            Assert.Equal(2, L("select count(*) from CDN.Atrybuty where Atr_ObiNumer = 211"));
            Assert.True(ZW.ustawCzasPalety(2, 90));
            Assert.Equal(90, L("select ZwR_CzasMin from CDN.ZWRozlicz where ZWR_Id = 2"));
            DateTime data = DateTime.Today.AddDays(5);
            Assert.True(ZW.ZmienDateRealizacji(206, data));
            Assert.Equal(data, Srodowisko.Skalar("select ZaN_DataRealizacji from CDN.ZamNag where ZaN_GIDNumer = 206"));
            // A date change for an order number that does not exist returns false.
            Assert.False(ZW.ZmienDateRealizacji(999, data));
        }

        [Fact]
        public void Magazyny_ZS_SPR_MAG_uzgodnijMagazyny_iloscDostepna()
        {
            // Available quantity is checked per item code and warehouse code. The same coil has
            // 8257.43 in PROD and nothing in MAG.
            Assert.Equal(8257.43m, ZW.iloscDostepna("KR.S.PO", "PROD"));
            Assert.Equal(0m, ZW.iloscDostepna("KR.S.PO", "MAG"));
            Assert.True(ZW.ZamMagZrodlowy(204, 1, "MAG") && ZW.ZamMagZrodlowy(106, 1, "MAG"));
            using (PulpitForm okno = StartTesty.Okno())
            {
                // ZS 106's line is back in PROD, where the PW of ZW 206 put its delivery
                ZW.uzgodnijMagazyny(new Hashtable { { "a", W(okno, 3, "CEP") } });
                Assert.Equal(1, L("select ZaE_MagNumer from CDN.ZamElem where ZaE_GIDNumer = 106"));
                // Turns off the internal-orders view before refreshing, so that the tree lists the
                // node whose ZSGID is 104.
                Srodowisko.Ustaw("_WidokZamWewnetrzne", false);
                okno.odswiez();
                Assert.True(okno.Controls.Find("drzewo", true).Cast<TreeView>().Single().Nodes.Cast<ZW>().First(z => z.ZSGID == 104).ZS_SPR_MAG());
            }
            Assert.Equal(new[] { 2, 1 }, new[] { 1, 2 }.Select(lp => L("select ZaE_MagNumer from CDN.ZamElem where ZaE_GIDNumer = 104 and ZaE_GIDLp = @p0", lp)));
        }

        [Fact]
        public void Rezerwacje_rezerwujPoPodukcji_UstawRez()
        {
            ZW.rezerwujPoPodukcji(new ArrayList { new[] { 206, 1 } });
            // Packs delivery, warehouse and type into one number. 52211 reads as delivery 522,
            // warehouse 1 and type 1.
            Assert.Equal(52211, L("select Rez_DstNumer * 100 + Rez_MagNumer * 10 + Rez_Typ from CDN.Rezerwacje where Rez_GIDNumer = 601"));
            using (PulpitForm okno = StartTesty.Okno())
            {
                Assert.True(W(okno, 2, "KRP").UstawRez(2));
                Assert.Equal(2, L("select Rez_Typ from CDN.Rezerwacje where Rez_GIDNumer = 606"));
                // UstawRez returns false for an order that has no reservation to change.
                Assert.False(W(okno, 1, "CEP").UstawRez(2));
            }
        }

        [Fact]
        public void CzyRozliczone_FlagiRezerwacjiPozycji()
        {
            // Points reservation 606 at delivery 514 before the window loads, so the nodes read
            // that link when they are built.
            Srodowisko.Skalar("update CDN.Rezerwacje set Rez_DstNumer = 514 where Rez_GIDNumer = 606");
            using (PulpitForm okno = StartTesty.Okno())
            {
                Assert.True(W(okno, 3, "CEP").czyRozliczone());
                Assert.False(W(okno, 1, "CEP").czyRozliczone());
                // Reads the four reservation flags of an order's first line in a fixed order:
                // ZWRez, ZWRezZasob, ZSRez, ZSRezZasob.
                Func<int, string, bool[]> flagi = (numer, seria) => W(okno, numer, seria).Nodes.Cast<ZWPozycja>()
                    .Select(p => new[] { p.ZWRez, p.ZWRezZasob, p.ZSRez, p.ZSRezZasob }).First();
                Assert.Equal(new[] { true, false, false, false }, flagi(1, "KRP"));
                Assert.Equal(new[] { true, true, false, false }, flagi(2, "KRP"));
                Assert.Equal(new[] { false, false, true, false }, flagi(5, "CEP"));
            }
        }
    }
}
