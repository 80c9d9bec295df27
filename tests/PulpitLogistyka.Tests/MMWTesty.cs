using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// MMW z głównego okna: dokument na parę magazynów dla zamówień filii, dach B po długościach, braki dostaw, zamiana
    /// towaru i magazynu, WM.
    /// </summary>
    public class MMWTesty
    {
        public MMWTesty()
        {
            Srodowisko.NowaBaza();
        }

        private static void Zaznacz(PulpitForm okno, params string[] zamowienia)
        {
            foreach (string z in zamowienia)
            {
                StartTesty.Wezel(okno, "ZW-" + z.Replace("/", "/" + DateTime.Today.ToString("yy") + "/")).Checked = true;
            }
        }

        // Każde okno dostaje odpowiedź z funkcji (MessageBox: No, czyli zamówienia zostają zaznaczone).
        private static Dialogi Odpowiadaj(Func<Form, DialogResult> f)
        {
            return new Dialogi(Enumerable.Repeat<object>(f, 30).ToArray());
        }

        private static T Kontrolka<T>(Form f, string nazwa) where T : Control
        {
            return (T)f.Controls.Find(nazwa, true)[0];
        }

        private static decimal Ilosc(string sql, params object[] p)
        {
            return Convert.ToDecimal(Srodowisko.Skalar(sql, p));
        }

        [Fact]
        public void MMW_DokumentNaPareMagazynowDlaZamowienFilii_PonownieBezNowego()
        {
            List<string> wm = new List<string>();
            using (PulpitForm okno = StartTesty.Okno())
            {
                Zaznacz(okno, "1/KRP", "2/KRP", "1/WRP", "1/CEM");
                using (Dialogi d = Odpowiadaj(f =>
                {
                    if (!(f is WMForm))
                    {
                        return DialogResult.No;
                    }
                    wm.Add(Kontrolka<ComboBox>(f, "cbWM").Text + " " + Kontrolka<DataGridView>(f, "dgvPozycje").Rows.Count);
                    Kontrolka<Button>(f, "btnDrukuj").PerformClick();
                    return DialogResult.Cancel;
                }))
                {
                    StartTesty.Kliknij(okno, OperacjeState.MMW);
                    Assert.DoesNotContain(d.Pokazane, p => p.Contains("(kod "));
                }
                Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.TraNag where TrN_GIDTyp = 1603"));
                int kra = Srodowisko.Liczba("select TrN_GIDNumer from CDN.TraNag where TrN_GIDTyp = 1603 and TrN_MagZNumer = 1 and TrN_MagDNumer = 3");
                int wro = Srodowisko.Liczba("select TrN_GIDNumer from CDN.TraNag where TrN_GIDTyp = 1603 and TrN_MagZNumer = 1 and TrN_MagDNumer = 4");
                // zamówienie, dokument, ilość zamówiona = ilość elementu z subelementami; zamówienie centrali pominięte
                Assert.Equal(new[] { 211m, kra, 9.9m, 212, kra, 30, 221, wro, 20, 201, 0, 0 }, new[] { 211, 212, 221, 201 }.SelectMany(g => new[] { g,
                    Ilosc("select ISNULL(max(TrE_GIDNumer), 0) from CDN.TraElem where TrE_GIDTyp = 1603 and TrE_ZamNumer = @p0", g),
                    Ilosc("select ISNULL(sum(TrE_Ilosc), 0) from CDN.TraElem where TrE_GIDTyp = 1603 and TrE_ZamNumer = @p0", g) }.Select(x => Convert.ToDecimal(x))));
                // dach ZW 211: jeden element, kawałki jako subelementy, każdy z dostawy PW o jego długości
                Assert.Equal(1, Srodowisko.Liczba("select count(*) from CDN.TraElem where TrE_GIDTyp = 1603 and TrE_ZamNumer = 211"));
                Assert.Equal(3, Srodowisko.Liczba("select count(*) from (select TrE_ZamLp lp, TrE_Cecha c, TrE_DstNumer d from CDN.TraElem where TrE_GIDTyp = 1603 and TrE_ZamNumer = 211"
                    + " union all select TrS_ZamLp, TrS_Cecha, TrS_DstNumer from CDN.TraSElem where TrS_ZamNumer = 211 and TrS_Ilosc > 0) x join CDN.ZamWymiary w"
                    + " on w.ZaW_GIDNumer = 211 and w.ZaW_GIDLp = x.lp join CDN.Dostawy d on d.Dst_GIDNumer = x.d and d.Dst_Cecha = x.c and d.Dst_TrnNumer = 901"
                    + " where x.c = cast(w.ZaW_Dlugosc as varchar(10))"));
                Assert.Equal(0m, Ilosc("select sum(Dst_Ilosc) from CDN.Dostawy where Dst_GIDNumer in (520, 521)"));
                Assert.Equal(new[] { "WM PROD 1", "WM PROD 4" }, wm.OrderBy(w => w));
                Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.XLWydruki where Wyd_Raport = 'WM zbiorcze' and Wyd_Filtr in (@p0, @p1)",
                    "TrN_GIDTyp=1603 AND TrN_GIDNumer=" + kra + " AND Mag_GIDNumer=1", "TrN_GIDTyp=1603 AND TrN_GIDNumer=" + wro + " AND Mag_GIDNumer=1"));

                // po odświeżeniu węzły mają MMW; ponowne MMW nie robi nowego dokumentu ani WM
                Assert.Equal(new[] { kra, kra, wro }, new[] { "1/KRP", "2/KRP", "1/WRP" }.Select(z =>
                    StartTesty.Wezel(okno, "ZW-" + z.Replace("/", "/" + DateTime.Today.ToString("yy") + "/")).MMWGIDNumer()));
                Zaznacz(okno, "1/KRP", "2/KRP", "1/WRP");
                using (Dialogi d = Odpowiadaj(f => DialogResult.No))
                {
                    StartTesty.Kliknij(okno, OperacjeState.MMW);
                    Assert.DoesNotContain(d.Pokazane, p => p.StartsWith("WMForm"));
                }
                Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.TraNag where TrN_GIDTyp = 1603"));
            }
        }

        [Fact]
        public void MMW_BrakDlugosci_PrzebiegiAutomatyczneIUzupelnienieZDowolnejDostawy()
        {
            // dostawa 4000 nie pochodzi z PW zamówienia i jest dla otwartego ZW 212: przebiegi automatyczne jej nie biorą
            Srodowisko.Skalar("update CDN.Dostawy set Dst_TrnTyp = 0, Dst_TrnNumer = 0, Dst_ZamNumer = 212 where Dst_GIDNumer = 521");
            // rozliczenie dachu bez ilości (0): pozycja idzie bez pytania o zmienioną ilość
            Srodowisko.Skalar("update CDN.ZWRozlicz set ZamIlosc = 0 where ZamNumer = 211");
            List<string> braki = new List<string>();
            using (PulpitForm okno = StartTesty.Okno())
            {
                Zaznacz(okno, "1/KRP");
                using (Odpowiadaj(f =>
                {
                    if (!(f is ZamianaDostawForm))
                    {
                        return f is WMForm ? DialogResult.Cancel : DialogResult.OK;
                    }
                    DataGridView dgv = Kontrolka<DataGridView>(f, "dgvBraki");
                    braki.Add(Kontrolka<Label>(f, "lblInfo").Text + " | " + string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Cecha"].Value + "=" + r.Cells["IloscBrakujaca"].Value)));
                    return Kontrolka<Button>(f, "btnTak").Visible ? DialogResult.Yes : DialogResult.OK;
                }))
                {
                    StartTesty.Kliknij(okno, OperacjeState.MMW);
                }
            }
            Assert.Equal(2, braki.Count);
            Assert.Contains("brakuje jeszcze 4,4000", braki[0]);
            Assert.Contains("Czy uzupełnić", braki[0]);
            Assert.EndsWith("| 4000=4,4000", braki[0]);
            Assert.Contains("brakuje jeszcze 0,0000.", braki[1]);
            Assert.EndsWith("| ", braki[1]);
            Assert.Equal(9.9m, Ilosc("select TrE_Ilosc from CDN.TraElem where TrE_GIDTyp = 1603 and TrE_ZamNumer = 211"));
            Assert.Equal(4.4m, Ilosc("select sum(TrS_Ilosc) from CDN.TraSElem where TrS_ZamNumer = 211 and TrS_ZamLp = 3 and TrS_DstNumer = 521"));
        }

        [Fact]
        public void MMW_DokumentOdrzucony_BezPozycjiIZamkniecia()
        {
            using (PulpitForm okno = StartTesty.Okno())
            {
                Zaznacz(okno, "1/WRP");
                Srodowisko.Skalar("update CDN.Magazyny set Mag_Kod = 'WRO2' where Mag_Kod = 'WRO'");
                using (Dialogi d = Odpowiadaj(f => f is WMForm ? DialogResult.Cancel : DialogResult.No))
                {
                    StartTesty.Kliknij(okno, OperacjeState.MMW);
                    Assert.Single(d.Pokazane, p => p.Contains("Wystąpił błąd"));
                    Assert.Contains(d.Pokazane, p => p.Contains("Dodawania dokumentu"));
                }
            }
            Assert.Equal(0, Srodowisko.Liczba("select count(*) from CDN.TraNag where TrN_GIDTyp = 1603"));
        }

        [Fact]
        public void MMW_ZaMaloWMagazynie_InnyMagazynAlboTowarZamienny()
        {
            // T35 (ZW 212): w PROD 10 z 30, w innym magazynie brak -> zamiana na T18; obróbka (ZW 221): w PROD 5 z 20, w MAG 25
            Srodowisko.Skalar("update CDN.Dostawy set Dst_Ilosc = 10 where Dst_GIDNumer = 514");
            Srodowisko.Skalar("update CDN.Dostawy set Dst_Ilosc = 5 where Dst_GIDNumer = 515");
            Srodowisko.Skalar("insert into CDN.Dostawy (Dst_TwrNumer, Dst_MagNumer, Dst_IloscPocz, Dst_Ilosc) values (6, 2, 25, 25)");
            List<string> zamiana = new List<string>();
            using (PulpitForm okno = StartTesty.Okno())
            {
                Zaznacz(okno, "2/KRP", "1/WRP");
                using (Odpowiadaj(f =>
                {
                    if (!(f is ZamianaTowaru))
                    {
                        return f is WMForm ? DialogResult.Cancel : DialogResult.No;
                    }
                    DataGridView dgv = Kontrolka<DataGridView>(f, "dgvTowary");
                    zamiana.Add(Kontrolka<Label>(f, "lblInfo").Text + " | " + string.Join(",", dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Twr_Kod"].Value)));
                    dgv.CurrentCell = dgv.Rows[0].Cells[0];
                    return DialogResult.OK;
                }))
                {
                    StartTesty.Kliknij(okno, OperacjeState.MMW);
                }
            }
            Assert.Equal(new[] { "Towar BL.S.PO.DX51D.ARC.R7016.050.Z275.T35 nie może być wydany z magazynu PROD w ilości 30,0000. Wybierz towar zamienny: | BL.S.OC.DX51D.TKS.ZN.050.Z275.T18" }, zamiana);
            // pozycja ZW i jej pozycja ZS mają nowy towar, MMW wydaje go z PROD
            Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.ZamElem where ZaE_GIDNumer in (212, 112) and ZaE_GIDLp = 1 and ZaE_TwrNumer = 3"));
            Assert.Equal(30m, Ilosc("select TrE_Ilosc from CDN.TraElem where TrE_ZamNumer = 212 and TrE_TwrNumer = 3 and TrE_MagNumer = 1"));
            Assert.Equal(20m, Ilosc("select TrE_Ilosc from CDN.TraElem where TrE_ZamNumer = 221 and TrE_TwrNumer = 6 and TrE_MagNumer = 2"));
        }
    }
}
