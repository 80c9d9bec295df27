/*
 * Pairs production orders of one item type with raw-material deliveries in ds, lets the user edit
 * the pairs and saves them to the XL database. It then issues RW and PW documents through cdn_api.
 * The constructor loads qualifying positions, earlier unsettled pairs and the source warehouse's
 * stock, and binds the three grids to ds.ZWPary, ds.Surowce and ds.SurPary. Button handlers set
 * the current selection in ds, call a ds method and re-check quantities through odswiezStan.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using cdn_api;
using polanski_lib;
using PulpitLogistyka.Properties;

namespace PulpitLogistyka
{
    /// <summary>
    /// Rozliczenie produkcji pozycji jednego typu (B, S, P, O) zaznaczonych zamówień: parowanie surowca z zamówieniami,
    /// zapis par, potem RW surowca i PW wyrobów. active = jest co pokazać; rozliczone = powstały RW i PW.
    /// </summary>
    public partial class RozliczForm : Form
    {
        /// <summary>
        /// When false, the constructor stops early and the grids stay unbound.
        /// </summary>
        public bool active;
        /// <summary>
        /// Set only at the end of btnRozlicz_Click, after both documents and the settlement
        /// records.
        /// </summary>
        public bool rozliczone;
        public dsZW ds = new dsZW();
        /// <summary>
        /// Makes dgvPary_CellValueChanged ignore events raised while it is already changing pair
        /// values.
        /// </summary>
        private bool zmiana;

        public RozliczForm(Hashtable zw, string typ)
        {
            InitializeComponent();
            Text = "Rozliczenie produkcji - typ " + typ;
            ds.trybParowanie = true;
            ds.trybRozliczanie = true;
            foreach (ZW z in zw.Values)
            {
                foreach (ZWPozycja zp in z.Nodes)
                {
                    // Positions of another type, positions already having a PW and positions with
                    // ZW number 0 are skipped.
                    if (zp.Typ == typ && zp.PWGIDNumer == 0 && zp.ZamRow.ZW_GIDNumer != 0)
                        ds.ZW.AddZWRow(wiersz(zp.ZamRow));
                }
            }
            active = ds.ZW.Count > 0;
            if (!active)
                return;
            // Runs once, after ds.ZW holds every qualifying row and before the rows are passed to
            // DodajZW.
            ds.pobierzZWNaProdukcje(XLSession.XS.struktura.currentCentrum.GIDNumer, 0);
            foreach (dsZW.ZWRow r in ds.ZW)
            {
                ds.DodajZW(r);
                wczytajPary(r.ZWRId);
            }
            ds.podsumujSurowiec();
            WybierzMagazynForm.dodajMagazyny(cbMagazyn);
            // The shared source warehouse is preselected when sprawdzMagZrodlowy passes; otherwise
            // the first pair's warehouse is preselected.
            cbMagazyn.SelectedItem = ds.sprawdzMagZrodlowy() ? ds.magZ : ds.ZWPary[0].MagKOD;
            // Any SelectedIndexChanged raised above returns at once because the form is not
            // visible yet, so the stock is loaded here.
            wczytajSurowce();
            dgvZW.DataSource = ds.ZWPary;
            dgvSurowce.DataSource = ds.Surowce;
            dgvPary.DataSource = ds.SurPary;
        }

        private dsZW.ZWRow wiersz(dsZWPanel.ZamowieniaRow r)
        {
            dsZW.ZWRow w = ds.ZW.NewZWRow();
            w.ZWRId = r.ZWR_Id;
            w.ZWNumer = r.ZW_GIDNumer;
            w.ZWLp = r.ZW_Lp;
            w.ZWNumerDachu = r.ZW_NumerDachu;
            w.ZWNumerPelny = r.ZW_NumerPelny;
            w.TwrNumer = r.ZW_TwrNumer;
            w.TwrKod = r.Twr_Kod;
            // The name is read through the indexer and ToString, which gives an empty string for
            // DBNull where a typed accessor would throw.
            w.TwrNazwa = r["Twr_Nazwa"].ToString();
            w.TwrJM = r.Twr_Jm;
            w.TwrKg = r.ZW_Kg;
            w.ZWIlosc = r.ZW_IloscZam;
            w.TwrWaga = r.ZW_Waga;
            w.TwrTyp = r.Twr_Typ;
            w.ZWMb = r.ZW_MB;
            w.ZWFilc = r.A_ZW_Filc;
            w.ZWFolia = r.A_ZW_Folia;
            w.TwrPrzelicznikPS = r.Twr_PrzelicznikPS;
            w.MagKOD = r.ZW_MAG_Z_Kod;
            w.MagNumer = r.ZW_MAG_Z_GIDNumer;
            w.ZSNumer = r.ZS_GIDNumer;
            w.ZSLp = r.ZS_Lp;
            w.FiliaId = r.Filia_ID;
            w.KntNumer = r.Knt_GIDNumer;
            w.KntKod = r.Knt_Kod;
            return w;
        }

        /// <summary>
        /// Pary zapisane wcześniej (Zapisz) i jeszcze nierozliczone.
        /// </summary>
        private void wczytajPary(int zwrId)
        {
            // Only pairs not yet on an RW are read. Fill maps columns by these aliases and
            // appends, so pairs of all orders accumulate across calls.
            SqlDataAdapter a = new SqlDataAdapter("select p.ZwP_ID ZwP_Id, p.ZwP_ZWRId ZWId, p.ZwP_SurGID SurGID, p.ZwP_SurDst SurDst, p.ZwP_SurCecha SurCecha,"
                + " p.ZwP_ZWIlosc ZWIlosc, p.ZwP_SurIlosc SurIlosc, p.ZwP_RWIlosc RWIlosc, t.Twr_Kod SurKod, t.Twr_Nazwa SurNazwa, t.Twr_Jm SurJM,"
                + " t.Twr_Typ SurTyp from CDN.ZWPary p join CDN.TwrKarty t on t.Twr_GIDNumer = p.ZwP_SurGID where p.ZwP_ZWRId = @Id and p.ZwP_RWNumer = 0",
                XLSession.XS.conn);
            a.SelectCommand.Parameters.AddWithValue("@Id", zwrId);
            a.Fill(ds.SurPary);
        }

        /// <summary>
        /// Kręgi i inne surowce (towary T) na stanie wybranego magazynu źródłowego.
        /// </summary>
        private void wczytajSurowce()
        {
            // Fill appends rows, so the previous warehouse's stock is cleared before loading.
            ds.Surowce.Clear();
            // Only items whose code starts with "KR." or whose type is T are listed, ordered by
            // code and then by delivery date.
            SqlDataAdapter a = new SqlDataAdapter("select v.DstTwrGID SurGID, v.DstGID SurDst, v.DstCecha SurCecha, t.Twr_Jm SurJM, t.Twr_Nazwa SurNazwa,"
                + " t.Twr_Typ SurTyp, v.DstTwrKod SurKod, v.DstIlosc SurIlosc, v.DstMagKod SurMagKod from CDN.DostawyView v"
                + " join CDN.TwrKarty t on t.Twr_GIDNumer = v.DstTwrGID where v.DstMagKod = @Mag and (v.DstTwrKod like 'KR.%' or t.Twr_Typ = 'T')"
                + " order by v.DstTwrKod, v.DstData", XLSession.XS.conn);
            a.SelectCommand.Parameters.AddWithValue("@Mag", "" + cbMagazyn.SelectedItem);
            a.Fill(ds.Surowce);
        }

        private static DataRow biezacy(DataGridView g)
        {
            // Returns null when the grid has no current row; the callers' as-casts also turn a row
            // of another table into null.
            return g.CurrentRow == null ? null : ((DataRowView)g.CurrentRow.DataBoundItem).Row;
        }

        private void wybierzZW()
        {
            dsZW.ZWParyRow z = biezacy(dgvZW) as dsZW.ZWParyRow;
            if (z != null)
                ds.setCurrentSelection((ulong)z.ZWId, 0);
        }

        private void wybierzPare()
        {
            dsZW.SurParyRow s = biezacy(dgvPary) as dsZW.SurParyRow;
            // The key packs SurGID into the high 32 bits and SurDst into the low 32, and the uint
            // casts keep a negative value from sign-extending over the other half. For SurGID 5
            // and SurDst 7 the key is 5·2^32 + 7 = 21474836487.
            if (s != null)
                ds.setCurrentSelection(((ulong)(uint)s.SurGID << 32) | (uint)s.SurDst, s.ZWId);
        }

        private void odswiezStan()
        {
            // A current pair that was removed from its table (Detached) is not re-checked; the
            // raw-material summary is recomputed every time.
            if (ds.currentZWPara != null && ds.currentZWPara.RowState != DataRowState.Detached)
                ds.sprawdzIloscZWPary(ds.currentZWPara);
            ds.podsumujSurowiec();
        }

        private void btnParuj_Click(object sender, EventArgs e)
        {
            // The order row under the cursor must become current first, since DodajSUR pairs the
            // selected raw material with ds.currentZWPara.
            wybierzZW();
            dsZW.SurParyRow p = ds.DodajSUR(biezacy(dgvSurowce) as dsZW.SurowceRow, ds.currentZWPara);
            // A new pair's RW quantity starts equal to its raw-material quantity unless
            // czyKragNieokreslony reports true for it.
            if (p != null && !ds.czyKragNieokreslony(p))
                ds.ZmienSurParyIloscRW(p, p.SurIlosc);
            odswiezStan();
        }

        private void btnUsunSur_Click(object sender, EventArgs e)
        {
            wybierzPare();
            ds.usunCurrentSur();
            odswiezStan();
        }

        private void btnUsunZW_Click(object sender, EventArgs e)
        {
            wybierzZW();
            ds.usunCurrentZW();
            odswiezStan();
        }

        /// <summary>
        /// Zmiana ilości zamówienia lub surowca w parze przelicza parę, a jej RW idzie za ilością surowca.
        /// </summary>
        private void dgvPary_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is not a data row.
            if (zmiana || e.RowIndex < 0)
                return;
            dsZW.SurParyRow s = (dsZW.SurParyRow)((DataRowView)dgvPary.Rows[e.RowIndex].DataBoundItem).Row;
            string kolumna = dgvPary.Columns[e.ColumnIndex].DataPropertyName;
            decimal ilosc;
            // The cell is parsed with the current culture; an empty or non-numeric value leaves
            // the pair unchanged.
            if (!decimal.TryParse("" + dgvPary.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, out ilosc))
                return;
            zmiana = true;
            // Edits to any other column change nothing, but odswiezStan still runs below.
            if (kolumna == "RWIlosc")
                ds.ZmienSurParyIloscRW(s, ilosc);
            else if (kolumna == "ZWIlosc" || kolumna == "SurIlosc")
            {
                if (kolumna == "ZWIlosc")
                    ds.ZmienSurParyIloscZW(s, ilosc);
                else
                    ds.ZmienSurParyIloscSur(s, ilosc);
                if (!ds.czyKragNieokreslony(s))
                    ds.ZmienSurParyIloscRW(s, s.SurIlosc);
            }
            odswiezStan();
            zmiana = false;
        }

        private void cbMagazyn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made while the form is hidden, as in the constructor, neither reload
            // stock nor change the warehouse in ds.
            if (!Visible)
                return;
            ds.zmienMagZdr("" + cbMagazyn.SelectedItem);
            wczytajSurowce();
        }

        /// <summary>
        /// Sprawdza parowanie i stany, zapisuje pary (nierozliczone zapisane wcześniej od nowa) i dane zamówień.
        /// </summary>
        private bool zapisz()
        {
            // Checked first, so no pair is written while the orders point to different source
            // warehouses.
            if (!ds.sprawdzMagZrodlowy())
            {
                MessageBox.Show("Zamówienia mają różne magazyny źródłowe, wybierz jeden magazyn.", Text);
                return false;
            }
            if (!ds.przeliczStany())
                return false;
            bool ok = true;
            // Only pairs without an RW number are written, and a pair already in the database is
            // deleted and added again. Because ok &= keeps the loop going, every pair is attempted
            // even after a failure.
            foreach (dsZW.SurParyRow s in ds.SurPary)
            {
                if (s.RWNumer == 0)
                {
                    if (s.ZwP_Id > 0)
                        dsZW.usunParaSql(s.ZwP_Id);
                    ok &= ds.dodajPareDoBazy(s);
                }
            }
            foreach (dsZW.ZWParyRow z in ds.ZWPary)
                ok &= ds.dodajPareZWBaza(z);
            if (!ok)
                MessageBox.Show("Nie wszystkie pary zostały zapisane.", Text);
            ds.zapisane = ok;
            return ok;
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            zapisz();
        }

        /// <summary>
        /// Zapisuje pary, wystawia RW (kręgi z ich dostaw, elementy) i PW (wyroby do magazynu źródłowego zamówienia; dach B/P
        /// pozycją na każdą długość, z długością jako cechą) i zapisuje rozliczenie par i zamówień.
        /// </summary>
        private void btnRozlicz_Click(object sender, EventArgs e)
        {
            if (!zapisz())
                return;
            // Each distinct full order number appears once, comma-separated; for values A, A and B
            // the description is "A,B".
            string opis = string.Join(",", ds.ZWPary.Select(z => z.ZWNumerPelny).Distinct().ToArray());
            XLDokumentNagInfo_20171 RW = new XLDokumentNagInfo_20171();
            int dok = nowyDokument(RW, 1616, opis);
            if (dok < 0)
                return;
            foreach (dsZW.SurParyRow s in ds.SurPary)
            {
                // Each pair's ZWId must match a row in ZWPary, or First throws
                // InvalidOperationException.
                dsZW.ZWParyRow z = ds.ZWPary.First(p => p.ZWId == s.ZWId);
                // Every pair gets the RW number, but a position is added only for a pair with a
                // delivery and a positive RW quantity. RWLp becomes 0 when dodajPozycje fails.
                if (s.SurDst > 0 && s.RWIlosc > 0)
                    s.RWLp = dodajPozycje(dok, s.SurKod, s.RWIlosc, s.SurDst, s.SurCecha, "", z.ZWNumer, z.ZWLp);
                s.RWNumer = RW.GIDNumer;
                s.RWSubLp = 0;
            }
            // Elements not yet on a document and with a positive quantity go on the same RW with
            // no delivery, warehouse or order link.
            foreach (dsZW.ElementyRow el in ds.Elementy.Select("ZRE_DokId = 0 and ZRE_Ilosc > 0"))
                dodajPozycje(dok, el.ZRE_TwrKod, el.ZRE_Ilosc, 0, "", "", 0, 0);
            zamknijDokument(dok);

            XLDokumentNagInfo_20171 PW = new XLDokumentNagInfo_20171();
            dok = nowyDokument(PW, 1617, opis);
            // On this return the RW is already closed and pair rows carry its number in memory,
            // but no settlement records are written.
            if (dok < 0)
                return;
            foreach (dsZW.ZWParyRow z in ds.ZWPary)
            {
                z.PWNumer = PW.GIDNumer;
                // Only types B and P read dimensions; a null result, or any other type, gives one
                // position with the order quantity.
                dsWymiary w = z.TwrTyp == "B" || z.TwrTyp == "P" ? dsWymiary.getWymiary(z.ZWNumer, z.ZWNumerDachu, XLSession.XS.conn) : null;
                if (w == null)
                    z.PWLp = dodajPozycje(dok, z.TwrKod, z.ZWIlosc, 0, "", z.MagKOD, z.ZWNumer, z.ZWLp);
                else
                {
                    // Groups keep the order in which each length first appears. Lengths 3000 (2.5
                    // and 1.5 m2) and 4000 (3 m2) give two positions, of 4 and 3, each linked to
                    // its group's first GIDLp.
                    foreach (IGrouping<int, dsWymiary.WymiaryRow> g in w.Wymiary.GroupBy(r => r.długość))
                    {
                        int lp = dodajPozycje(dok, z.TwrKod, g.Sum(r => r.m2), 0, g.Key.ToString(), z.MagKOD, z.ZWNumer, g.First().GIDLp);
                        // PWLp keeps the first non-zero Lp, so a failed first group lets a later
                        // group's Lp be stored.
                        if (z.PWLp == 0)
                            z.PWLp = lp;
                    }
                }
            }
            zamknijDokument(dok);

            // Settlement records are written for each pair and for each order row, the latter with
            // the RW number.
            foreach (dsZW.SurParyRow s in ds.SurPary)
                ds.dodajRozliczenieDlaPary(s);
            foreach (dsZW.ZWParyRow z in ds.ZWPary)
                ds.dodajRozliczenieDlaParyZW(z, RW.GIDNumer);
            rozliczone = true;
            ds.trybParowanie = false;
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private int nowyDokument(XLDokumentNagInfo_20171 DOK, int typ, string opis)
        {
            DOK.Wersja = XLSession.ApiWersja;
            DOK.Typ = typ;
            // RW and PW both use the Produkcja_PWSeria series and take ds.magZ as source and
            // target warehouse.
            DOK.Tryb = 1;
            DOK.Seria = Settings.Default.Produkcja_PWSeria;
            DOK.MagazynZ = ds.magZ;
            DOK.MagazynD = ds.magZ;
            DOK.ZamTyp = XLSession.ZWTyp;
            DOK.ZamFirma = XLSession.XS.getGIDFirma();
            DOK.Opis = opis;
            int dokid = 0;
            // The new document's id comes back through dokid; a non-zero result is an error code,
            // and callers get -1 instead.
            int wynik = global::cdn_api.cdn_api.XLNowyDokument(XLSession.XS.sesja, ref dokid, DOK);
            if (wynik != 0)
            {
                MessageBox.Show("Błąd podczas dodawania dokumentu " + XLSession.wyswietlblad(wynik, XLSession.BF_NowyDokument), Text);
                return -1;
            }
            return dokid;
        }

        /// <summary>
        /// Pozycja dokumentu (z dostawy dst, gdy podana; powiązana z pozycją zamówienia); zwraca jej Lp, 0 po błędzie.
        /// </summary>
        private int dodajPozycje(int dokid, string kod, decimal ilosc, int dst, string cecha, string mag, int zamNumer, int zamLp)
        {
            XLDokumentElemInfo_20171 E = new XLDokumentElemInfo_20171();
            E.Wersja = XLSession.ApiWersja;
            E.TowarKod = kod;
            E.Ilosc = ilosc.ToString();
            E.Cecha = cecha;
            E.Magazyn = mag;
            E.DstFirma = XLSession.XS.getGIDFirma();
            E.DstTyp = XLSession.DSTAPITyp;
            E.DstNumer = dst;
            E.ZamFirma = XLSession.XS.getGIDFirma();
            E.ZamTyp = XLSession.ZWTyp;
            E.ZamNumer = zamNumer;
            E.ZamLp = zamLp;
            int wynik = global::cdn_api.cdn_api.XLDodajPozycje(dokid, E);
            if (wynik != 0)
            {
                MessageBox.Show("Błąd podczas dodawania pozycji " + kod + " " + XLSession.wyswietlblad(wynik, XLSession.BF_DodajPozycje), Text);
                return 0;
            }
            // E.GIDLp is read after the call as the new position's Lp.
            return E.GIDLp;
        }

        private void zamknijDokument(int dokid)
        {
            XLZamkniecieDokumentuInfo_20171 zamkniecie = new XLZamkniecieDokumentuInfo_20171();
            zamkniecie.Wersja = XLSession.ApiWersja;
            int wynik = global::cdn_api.cdn_api.XLZamknijDokument(dokid, zamkniecie);
            if (wynik != 0)
                MessageBox.Show("Błąd podczas zamykania dokumentu " + XLSession.wyswietlblad(wynik, XLSession.BF_ZamknijDokument), Text);
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
