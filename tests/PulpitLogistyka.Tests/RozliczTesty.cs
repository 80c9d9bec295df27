/*
 * Tests production settlement of ZW orders: the pairing of finished items with raw-material coils,
 * RW and PW documents, and the pairing rules in dsZW underneath. Window tests tick an order node,
 * call ZW.Rozlicz on the selection and script each RozliczForm through a queued answer, then check
 * documents and deliveries with SQL. Rule tests build dsZW rows in memory with Zlecenie and Krag
 * and call the checking methods directly. Every row from Zlecenie weighs 4.3 per unit, so the
 * raw-material quantities in the asserts follow from it.
 */
using System;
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
    /// Rozliczenie produkcji (ZW.Rozlicz, RozliczForm, dsZW): pary, RW i PW, a pod nimi reguły parowania.
    /// </summary>
    public class RozliczTesty
    {
        const string T35 = "BL.S.PO.DX51D.ARC.R7016.050.Z275.T35", KR7016 = "KR.S.PO.DX51D.ARC.R7016.050.Z275";

        public RozliczTesty()
        {
            Srodowisko.NowaBaza();
        }

        /// <summary>
        /// Odpowiedź na RozliczForm: zaznacza zamówienie i dostawę, paruje i rozlicza.
        /// </summary>
        static Func<Form, DialogResult> ParujIRozlicz(int dostawa)
        {
            return f =>
            {
                DataGridView zw = (DataGridView)f.Controls.Find("dgvZW", true)[0], sur = (DataGridView)f.Controls.Find("dgvSurowce", true)[0];
                zw.CurrentCell = zw.Rows[0].Cells[0];
                sur.CurrentCell = sur.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["SurDst"] == dostawa).Cells[0];
                ((Button)f.Controls.Find("btnParuj", true)[0]).PerformClick();
                ((Button)f.Controls.Find("btnRozlicz", true)[0]).PerformClick();
                return DialogResult.OK;
            };
        }

        static bool Rozlicz(PulpitForm okno, string zw, params object[] odpowiedzi)
        {
            StartTesty.Wezel(okno, zw).Checked = true;
            using (Dialogi d = new Dialogi(odpowiedzi))
            {
                // ZW.Rozlicz opens one RozliczForm per queued answer. Both counts must equal the
                // number of answers, so no other window may appear during settlement.
                bool wynik = ZW.Rozlicz(okno.zaznaczone());
                Assert.Equal(odpowiedzi.Length, d.Pokazane.Count(t => t.StartsWith("RozliczForm")));
                Assert.Equal(odpowiedzi.Length, d.Pokazane.Count);
                return wynik;
            }
        }

        [Fact]
        public void Rozlicz_ZW204_SiO_ParyRWPWRozliczenieIKolor()
        {
            Srodowisko.Skalar("insert into CDN.Atrybuty (Atr_ObiTyp, Atr_ObiNumer, Atr_Klasa, Atr_Wartosc) values (960, 204, 'IloscKopii', '1')");
            string nazwa = "ZW-1/" + DateTime.Today.ToString("yy") + "/CEP";
            using (PulpitForm okno = StartTesty.Okno())
            {
                // ZW 204 is settled in two rounds, against delivery 505 and then 501, and the call
                // returns true.
                Assert.True(Rozlicz(okno, nazwa, ParujIRozlicz(505), ParujIRozlicz(501)));

                Assert.Equal(2, Srodowisko.Liczba("select count(*) from CDN.ZWRozlicz r join CDN.ZWPary p on p.ZwP_ZWRId = r.ZWR_Id and p.ZwP_RWNumer = r.RWNumer"
                    + " join CDN.TraNag rw on rw.TrN_GIDNumer = r.RWNumer and rw.TrN_GIDTyp = 1616 join CDN.TraNag pw on pw.TrN_GIDNumer = r.PWNumer"
                    + " and pw.TrN_GIDTyp = 1617 where r.ZamNumer = 204 and p.ZwP_RwLp > 0 and r.PWLp > 0"));
                Assert.Equal(215m, Srodowisko.Skalar("select e.TrE_Ilosc from CDN.TraElem e join CDN.ZWRozlicz r on r.RWNumer = e.TrE_GIDNumer"
                    + " where r.ZamNumer = 204 and r.ZamLp = 1 and e.TrE_DstNumer = 505 and e.TrE_ZamLp = 1"));
                Assert.Equal(1585m, Srodowisko.Skalar("select Dst_Ilosc from CDN.Dostawy where Dst_GIDNumer = 505"));
                Assert.Equal(48m, Srodowisko.Skalar("select e.TrE_Ilosc from CDN.TraElem e join CDN.TraNag n on n.TrN_GIDNumer = e.TrE_GIDNumer"
                    + " and n.TrN_GIDTyp = 1616 where e.TrE_TwrNumer = 45"));
                // The PW deliveries of order 204 are joined through the settlement's PW number and
                // line, and listed in line order: 50 in warehouse 1, then 10 in warehouse 1.
                Assert.Equal("50.0000/1 10.0000/1", Srodowisko.Skalar("select string_agg(d.Dst_Ilosc || '/' || d.Dst_MagNumer, ' ' order by d.Dst_ZamLp)"
                    + " from CDN.Dostawy d join CDN.ZWRozlicz r on r.PWNumer = d.Dst_TrnNumer and r.ZamLp = d.Dst_ZamLp where r.ZamNumer = 204"));

                // The node's background is read after a refresh, because the settled colour is
                // applied when the nodes are rebuilt.
                StartTesty.Kliknij(okno, OperacjeState.Odswiez);
                Assert.Equal(Settings.Default.Kolor_ZW_Tlo_Rozliczone, StartTesty.Wezel(okno, nazwa).BackColor);
            }
        }

        [Fact]
        public void Rozlicz_DachB_PWPozycjaNaDlugoscZFoliaIFilcem_PZamkniete()
        {
            Srodowisko.Skalar("insert into CDN.Atrybuty (Atr_ObiTyp, Atr_ObiNumer, Atr_Klasa, Atr_Wartosc) values (960, 205, 'IloscKopii', '1')");
            using (PulpitForm okno = StartTesty.Okno())
            {
                // The second round is cancelled and the call still returns true, so one completed
                // round is enough.
                Assert.True(Rozlicz(okno, "ZW-2/" + DateTime.Today.ToString("yy") + "/CEP", ParujIRozlicz(501), DialogResult.Cancel));
            }
            Assert.Equal("2500:2.7500:3 4000:8.8000:1", Srodowisko.Skalar("select string_agg(e.TrE_Cecha || ':' || e.TrE_Ilosc || ':' || e.TrE_ZamLp, ' '"
                + " order by e.TrE_Cecha) from CDN.TraElem e join CDN.ZWRozlicz r on r.PWNumer = e.TrE_GIDNumer where r.ZamNumer = 205"));
            // Besides the coil from delivery 501, the RW also takes felt and RAL foil, 10.5 each.
            Assert.Equal("FILC:10.5000 FOLIA.RAL:10.5000", Srodowisko.Skalar("select string_agg(t.Twr_Kod || ':' || e.TrE_Ilosc, ' ' order by t.Twr_Kod)"
                + " from CDN.TraElem e join CDN.TwrKarty t on t.Twr_GIDNumer = e.TrE_TwrNumer join CDN.ZWRozlicz r on r.RWNumer = e.TrE_GIDNumer"
                + " where r.ZamNumer = 205 and e.TrE_DstNumer <> 501"));
            Assert.Equal(1, Srodowisko.Liczba("select count(*) from CDN.ZWRozlicz where ZamNumer = 205 and PWNumer > 0"));
        }

        /// <summary>
        /// Adds a ZW row with weight set to quantity × 4.3, then passes it to DodajZW, which
        /// returns the pair row that the tests change.
        /// </summary>
        static dsZW.ZWParyRow Zlecenie(dsZW ds, int id, string kod, string typ, string jm, decimal ilosc, decimal mb, string folia = "", string filc = "")
        {
            dsZW.ZWRow r = ds.ZW.NewZWRow();
            r.ZWRId = id;
            r.TwrKod = kod;
            r.TwrTyp = typ;
            r.TwrJM = jm;
            r.ZWIlosc = ilosc;
            r.TwrKg = 4.3m;
            r.TwrWaga = ilosc * 4.3m;
            r.ZWMb = mb;
            r.ZWFolia = folia;
            r.ZWFilc = filc;
            ds.ZW.AddZWRow(r);
            return ds.DodajZW(r);
        }

        /// <summary>
        /// Adds one raw-material row with the KR7016 coil code on the given delivery; a SurParyRow
        /// is made from it by DodajSUR.
        /// </summary>
        static dsZW.SurowceRow Krag(dsZW ds, int dst)
        {
            dsZW.SurowceRow s = ds.Surowce.NewSurowceRow();
            s.SurGID = 23;
            s.SurDst = dst;
            s.SurKod = KR7016;
            ds.Surowce.AddSurowceRow(s);
            return s;
        }

        [Fact]
        public void Parowanie_StatusIlosci_DrugiKragDostajeReszte_WyrobKg()
        {
            dsZW ds = new dsZW();
            dsZW.ZWParyRow z = Zlecenie(ds, 1, T35, "S", "m2", 50, 48);
            dsZW.SurParyRow a = ds.DodajSUR(Krag(ds, 505), z);
            // A single coil takes the whole order, 50 units, at 50 × 4.3 = 215. Status check 0
            // means the quantity is fully covered.
            Assert.Equal(new[] { 50m, 215m }, new[] { a.ZWIlosc, a.SurIlosc });
            Assert.Equal(0, ds.sprawdzIloscZWPary(z));
            // Lowering the pair to 30 recomputes the coil to 30 × 4.3 = 129, and the order shows
            // status 1 because it is short.
            ds.ZmienSurParyIloscZW(a, 30);
            Assert.Equal(129m, a.SurIlosc);
            Assert.Equal(1, z.Status);
            // A second coil gets only the remaining 20 (20 × 4.3 = 86), after which the pairing is
            // valid.
            dsZW.SurParyRow b = ds.DodajSUR(Krag(ds, 506), z);
            Assert.Equal(new[] { 20m, 86m }, new[] { b.ZWIlosc, b.SurIlosc });
            Assert.True(ds.sprawdzParowanie());
            // Raising the second pair to 25 makes 30 + 25 = 55, more than 50, which gives status
            // -1 and fails the pairing check.
            ds.ZmienSurParyIloscZW(b, 25);
            Assert.Equal(-1, z.Status);
            Assert.False(ds.sprawdzParowanie());

            dsZW.ZWParyRow kg = Zlecenie(ds, 2, T35, "S", "kg", 100, 0);
            // For an order in kg, changing the pair to 80 changes the order quantity itself to 80,
            // and the status stays 0.
            ds.ZmienSurParyIloscZW(ds.DodajSUR(Krag(ds, 507), kg), 80);
            Assert.Equal(0, kg.Status);
            Assert.Equal(80m, kg.ZWIlosc);
        }

        [Fact]
        public void ZgodnoscKodow_StopienDozwolonejRoznicy()
        {
            dsZW ds = new dsZW();
            dsZW.ZWParyRow z = Zlecenie(ds, 1, T35, "S", "m2", 50, 48);
            // Each check first stores the allowed degree of difference in settings, then compares
            // the order's code with a new raw-material row's code.
            Func<string, int, bool> zgodny = (kod, stopien) =>
            {
                Srodowisko.Ustaw("Rozliczenie_StopienDozwolonejRozniceSurowcaIWyrobu", stopien);
                dsZW.SurParyRow s = ds.SurPary.NewSurParyRow();
                s.SurKod = kod;
                return ds.sprawdzZgodnoscKodow(z, s);
            };
            Assert.True(zgodny(KR7016, 0));
            // A different last code segment passes from degree 1, a different fifth segment from 3
            // and a different sixth segment from 4. A different second segment fails even at 6,
            // and a code without the full segments passes at 0.
            Assert.False(zgodny("KR.S.PO.DX51D.ARC.R7016.050.Z140", 0));
            Assert.True(zgodny("KR.S.PO.DX51D.ARC.R7016.050.Z140", 1));
            Assert.False(zgodny("KR.S.PO.DX51D.BRE.R7016.050.Z275", 2));
            Assert.True(zgodny("KR.S.PO.DX51D.BRE.R7016.050.Z275", 3));
            Assert.False(zgodny("KR.S.PO.DX51D.ARC.R8017.050.Z275", 3));
            Assert.True(zgodny("KR.S.PO.DX51D.ARC.R8017.050.Z275", 4));
            Assert.False(zgodny("KR.W.PO.DX51D.ARC.R7016.050.Z275", 6));
            Assert.True(zgodny("KR.NIEOKRESLONY", 0));
            dsZW.SurParyRow r = ds.SurPary.NewSurParyRow();
            r.SurKod = "KR.S.HD.S350G.ARC.R8017.050.Z275";
            ds.sprawdzZgodnoscKodow(z, r);
            // The check writes the list of differences into the row's Info field, one word for
            // each differing segment.
            Assert.EndsWith("różni się :gatunkiem  kolorem  materiałem", r.Info);
        }

        [Fact]
        public void Folia_WgKoloruBlachy_OCiACBezFolii_FilcIPodsumowanie()
        {
            dsZW ds = new dsZW();
            dsZW.ZWParyRow ral = Zlecenie(ds, 1, T35, "S", "m2", 50, 48);
            dsZW.ZWParyRow mat = Zlecenie(ds, 2, "BL.S.PO.DX51D.ARC.GANTI.050.Z275.T35", "S", "m2", 10, 9.6m);
            dsZW.ZWParyRow oc = Zlecenie(ds, 3, "BL.S.OC.DX51D.TKS.ZN.050.Z275.T18", "S", "m2", 60, 52.2m);
            dsZW.ZWParyRow ac = Zlecenie(ds, 4, "BL.S.AC.DX51D.TKS.ZN.050.Z275.MODENA", "B", "m2", 4.4m, 4, "TAK");
            dsZW.ZWParyRow dach = Zlecenie(ds, 5, "BL.S.PO.DX51D.ARC.R8017.050.Z275.MODENA", "B", "m2", 11.55m, 10.5m, "TAK", "TAK");
            dsZW.ZWParyRow bez = Zlecenie(ds, 6, "BL.S.PO.DX51D.ARC.R8017.050.Z275.MODENA", "B", "m2", 4.4m, 4);
            Func<dsZW.ZWParyRow, string> mb = z => z.ZWFolia + " " + z.FoliaRalMB + " " + z.FoliaMatMB + " " + z.FilcMB;
            // Foil metres follow the order's ZWMb: RAL foil 48, matt foil 9.6, and felt and RAL
            // foil of 10.5 for the last roof order. The OC and AC items and the order without
            // flags get none. The expected strings use a comma as the decimal separator, so they
            // depend on the current culture.
            Assert.Equal(new[] { "True 48 0 0", "True 0 9,6 0", "False 0 0 0", "False 0 0 0", "True 10,5 0 10,5", "False 0 0 0" },
                new[] { ral, mat, oc, ac, dach, bez }.Select(mb));
            // Elements with document id 0 are totals not yet on a document: RAL foil 48 + 10.5 =
            // 58.5, matt foil 9.6 and felt 10.5.
            Assert.Equal(new[] { "FILC 10,5", "FOLIA.MAT 9,6", "FOLIA.RAL 58,5" }, ds.Elementy.Where(e => e.ZRE_DokId == 0)
                .Select(e => e.ZRE_TwrKod + " " + e.ZRE_Ilosc).OrderBy(t => t));
        }

        [Fact]
        public void ZapisParyIRozliczenia_BezPolaczeniaZBaza_False()
        {
            dsZW ds = new dsZW();
            dsZW.ZWParyRow z = Zlecenie(ds, 2, T35, "S", "m2", 50, 48);
            dsZW.SurParyRow s = ds.DodajSUR(Krag(ds, 505), z);
            s.ZwP_Id = 1;
            ds.trybParowanie = ds.trybRozliczanie = true;
            // połączenie programu na port, na którym nic nie słucha
            SqlConnection c = XLSession.XS.conn;
            string polaczenie = c.ConnectionString;
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(polaczenie);
            // Keeps the host and replaces only the port with 1. The connection is closed first
            // because a connection string can only be changed while the connection is closed.
            b.DataSource = b.DataSource.Split(',')[0] + ",1";
            c.Close();
            c.ConnectionString = b.ConnectionString;
            try
            {
                // All four writes must return false and not throw; the finally block puts the
                // original connection string back for later tests.
                Assert.Equal(new[] { false, false, false, false },
                    new[] { ds.dodajPareDoBazy(s), ds.dodajPareZWBaza(z), ds.dodajRozliczenieDlaPary(s), ds.dodajRozliczenieDlaParyZW(z, 902) });
            }
            finally
            {
                c.ConnectionString = polaczenie;
            }
        }

        [Fact]
        public void UsunSur_RozliczonaParaZostajeWBazie_ChybaZeNaZadanie()
        {
            dsZW ds = new dsZW();
            Func<int, int, dsZW.SurParyRow> para = (id, rw) =>
            {
                dsZW.SurParyRow s = ds.SurPary.NewSurParyRow();
                s.ZwP_Id = id;
                s.RWNumer = rw;
                ds.SurPary.AddSurParyRow(s);
                return s;
            };
            // The stored procedure creates a fresh pair with no RW and returns its id.
            int nowa = Srodowisko.Liczba("exec CDN.ZWParuj 2, 1, 22, 504, 'K22-001', 4.1, 4.1, 1, 0");
            // Pair 1 is already on RW 902, so removing it from the set keeps its database row. The
            // fresh pair has no RW and is deleted from the database too.
            Assert.True(ds.usunSur(para(1, 902)));
            Assert.True(ds.usunSur(para(nowa, 0)));
            Assert.Equal(0, ds.SurPary.Count);
            Assert.Equal("1", Srodowisko.Skalar("select string_agg(ZwP_ID::text, ',' order by ZwP_ID) from CDN.ZWPary where ZwP_ID in (1, @p0)", nowa));
            // With the second argument set to true, even the settled pair 1 is deleted from the
            // database.
            Assert.True(ds.usunSur(para(1, 902), true));
            Assert.Equal(0, Srodowisko.Liczba("select count(*) from CDN.ZWPary where ZwP_ID = 1"));
        }
    }
}
