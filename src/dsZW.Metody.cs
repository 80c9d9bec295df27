using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using polanski_lib;

namespace PulpitLogistyka
{
    public partial class dsZW
    {
        /// <summary>
        /// Towary folii ochronnej (RAL, MAT) i filcu, które produkcja zużywa na metry bieżące wyrobu (UstawFolie).
        /// </summary>
        public static string KodFoliaRal = "FOLIA.RAL", KodFoliaMat = "FOLIA.MAT", KodFilc = "FILC";

        /// <summary>
        /// Ilość pozostała w dostawach sparowanych surowców (Dst_GIDNumer), odczytana przez pobierzStanySurowcow.
        /// </summary>
        private Dictionary<int, decimal> stanySurowcow = new Dictionary<int, decimal>();

        /// <summary>
        /// Parowanie jest poprawne, gdy każde zamówienie ma sparowaną dokładnie swoją ilość (status 0).
        /// </summary>
        public bool sprawdzParowanie()
        {
            bool ok = true;
            foreach (ZWParyRow z in ZWPary)
            {
                ok &= sprawdzIloscZWPary(z) == 0;
            }
            return ok;
        }

        /// <summary>
        /// Sumy surowca i RW par każdego zamówienia.
        /// </summary>
        public void podsumujSurowiec()
        {
            foreach (ZWParyRow z in ZWPary)
            {
                z.SumIlSur = 0;
                z.SumRW = 0;
                foreach (SurParyRow s in SurPary.Select("ZWId = " + z.ZWId))
                {
                    z.SumIlSur += s.SurIlosc;
                    z.SumRW += s.RWIlosc;
                }
            }
        }

        /// <summary>
        /// Odczytuje, ile zostało w dostawach sparowanych surowców, i pokazuje to w tabeli Surowce. Para bez RW (0)
        /// wydaje swoją ilość surowca.
        /// </summary>
        public void pobierzStanySurowcow()
        {
            stanySurowcow.Clear();
            XLSession.XS.polaczSQL();
            foreach (SurParyRow s in SurPary)
            {
                if (s.RWIlosc == 0)
                    s.RWIlosc = s.SurIlosc;
                if (s.SurDst > 0 && !stanySurowcow.ContainsKey(s.SurDst))
                {
                    SqlCommand cmd = new SqlCommand("select Dst_Ilosc from CDN.Dostawy where Dst_GIDNumer = @Dst", XLSession.XS.conn);
                    cmd.Parameters.AddWithValue("@Dst", s.SurDst);
                    object o = cmd.ExecuteScalar();
                    stanySurowcow[s.SurDst] = o == null ? 0 : Convert.ToDecimal(o);
                }
            }
            foreach (SurowceRow r in Surowce)
            {
                if (stanySurowcow.ContainsKey(r.SurDst))
                    r.SurIlosc = stanySurowcow[r.SurDst];
            }
        }

        /// <summary>
        /// RW pary nie większe niż to, co zostało w jej dostawie po parach wcześniejszych.
        /// </summary>
        public void dostosujIloscRWdlaBrakujacychSurowcow()
        {
            Dictionary<int, decimal> zostalo = new Dictionary<int, decimal>(stanySurowcow);
            foreach (SurParyRow s in SurPary)
            {
                if (zostalo.ContainsKey(s.SurDst))
                {
                    s.RWIlosc = Math.Max(0, Math.Min(s.RWIlosc, zostalo[s.SurDst]));
                    zostalo[s.SurDst] -= s.RWIlosc;
                }
            }
            podsumujSurowiec();
        }

        /// <summary>
        /// Brak kręgu zamówienia (surowiec kręgów minus ich RW) idzie na krąg nieokreślony: krąg domyślny wyrobu
        /// (ZW.domyslnyKrag), a gdy go nie ma, KR.NIEOKRESLONY. Bez braku krąg nieokreślony jest usuwany.
        /// </summary>
        public void uzupelnijSurNieokreslonym()
        {
            foreach (ZWParyRow z in ZWPary)
            {
                decimal brak = 0;
                SurParyRow nieokreslony = null;
                foreach (SurParyRow s in SurPary.Select("ZWId = " + z.ZWId))
                {
                    if (czyKragNieokreslony(s))
                        nieokreslony = s;
                    else if (s.SurKod.StartsWith("KR."))
                        brak += s.SurIlosc - s.RWIlosc;
                }
                if (brak > 0 && nieokreslony == null)
                    nieokreslony = DodajSUR(kragNieokreslony(PulpitLogistyka.ZW.domyslnyKrag(z.TwrKod)), z);
                if (nieokreslony != null)
                {
                    if (brak > 0)
                        ZmienSurParyIloscRW(nieokreslony, brak);
                    else
                        usunSur(nieokreslony);
                }
            }
        }

        private SurowceRow kragNieokreslony(string kod)
        {
            XLSession.XS.polaczSQL();
            SqlCommand cmd = new SqlCommand("select Twr_GIDNumer, Twr_Kod, Twr_Nazwa, Twr_Jm from CDN.TwrKarty where Twr_Kod = @Kod or Twr_Kod = 'KR.NIEOKRESLONY'"
                + " order by case when Twr_Kod = 'KR.NIEOKRESLONY' then 1 else 0 end", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@Kod", kod);
            SurowceRow r = Surowce.NewSurowceRow();
            using (SqlDataReader rd = cmd.ExecuteReader())
            {
                if (!rd.Read())
                    return null;
                r.SurGID = rd.GetInt32(0);
                r.SurKod = rd.GetString(1);
                r.SurNazwa = rd.GetString(2);
                r.SurJM = rd.GetString(3);
                r.SurTyp = "T";
            }
            return r;
        }

        /// <summary>
        /// Folia i filc wszystkich zamówień według ich długości w ZWPary (także zmienionych ręcznie).
        /// </summary>
        public void pobierzFolie()
        {
            foreach (ZWParyRow z in ZWPary)
            {
                UstawFolie(z.FoliaRalMB, Folia.RAL, z.ZWId);
                UstawFolie(z.FoliaMatMB, Folia.MAT, z.ZWId);
                UstawFolie(z.FilcMB, Folia.FILC, z.ZWId);
            }
        }

        /// <summary>
        /// Elementy do wydania (podsumowanie) nie większe niż stan ich towaru w magazynie źródłowym.
        /// </summary>
        public void dostosujIloscBrakujacychElementów()
        {
            foreach (ElementyRow e in Elementy.Select("ZRE_DokId = 0"))
            {
                e.ZRE_Ilosc = Math.Max(0, Math.Min(e.ZRE_Ilosc, PulpitLogistyka.ZW.iloscDostepna(e.ZRE_TwrKod, magZ)));
            }
        }

        /// <summary>
        /// Ustawia ilość towaru twrKod w elementach zamówienia dokId (jeden wiersz na towar); ilość 0 usuwa element.
        /// </summary>
        public void dodajElement(TypElementu typ, int twrNumer, string twrKod, string nazwa, decimal ilosc, int dokId)
        {
            if (string.IsNullOrEmpty(twrKod))
                return;
            ElementyRow e = Elementy.FirstOrDefault(r => r.ZRE_DokId == dokId && r.ZRE_TwrKod == twrKod);
            if (ilosc <= 0)
            {
                if (e != null)
                    Elementy.Rows.Remove(e);
                return;
            }
            if (e == null)
            {
                e = Elementy.NewElementyRow();
                e.ZRE_DokId = dokId;
                e.ZRE_Typ = (int)typ;
                e.ZRE_TwrNumer = twrNumer;
                e.ZRE_TwrKod = twrKod;
                e.ZRE_Nazwa = nazwa;
                Elementy.AddElementyRow(e);
            }
            e.ZRE_Ilosc = ilosc;
        }

        /// <summary>
        /// Wiersze podsumowania (ZRE_DokId 0, to one idą na RW): suma elementów na towar ze wszystkich zamówień,
        /// a gdy wszystkie = false, tylko z bieżącego.
        /// </summary>
        public void podsumujElementy(bool wszystkie)
        {
            foreach (ElementyRow s in Elementy.Select("ZRE_DokId = 0"))
            {
                Elementy.Rows.Remove(s);
            }
            foreach (IGrouping<string, ElementyRow> g in Elementy.Where(e => wszystkie || (currentZWPara != null && e.ZRE_DokId == currentZWPara.ZWId))
                .GroupBy(e => e.ZRE_TwrKod).ToList())
            {
                ElementyRow p = g.First();
                dodajElement((TypElementu)p.ZRE_Typ, p.ZRE_TwrNumer, g.Key, p.ZRE_Nazwa, g.Sum(e => e.ZRE_Ilosc), 0);
            }
        }

        /// <summary>
        /// Blacha matowa to ta, której krąg domyślny jest CA (kolory strukturalne GANTI, GTERR, ...) albo HD; reszta to RAL.
        /// </summary>
        public KolrBlacha sprawdzKolor(string twrKod)
        {
            string krag = PulpitLogistyka.ZW.domyslnyKrag(twrKod);
            return krag.EndsWith(".CA") || krag.EndsWith(".HD") ? KolrBlacha.Mat : KolrBlacha.Ral;
        }

        /// <summary>
        /// Metry folii danego rodzaju (albo filcu) dla zamówienia zwId; 0 usuwa.
        /// </summary>
        public void UstawFolie(decimal mb, Folia folia, int zwId)
        {
            if (folia == Folia.FILC)
                dodajElement(TypElementu.Filc, 0, KodFilc, "Filc", mb, zwId);
            else
                dodajElement(TypElementu.Folia, 0, folia == Folia.RAL ? KodFoliaRal : KodFoliaMat, "Folia " + folia, mb, zwId);
            podsumujElementy(true);
        }

        /// <summary>
        /// Krąg nieokreślony: para bez dostawy (krąg domyślny) albo KR.NIEOKRESLONY; liczy się w niej tylko RW.
        /// </summary>
        public bool czyKragNieokreslony(SurParyRow surRow)
        {
            return surRow.SurDst == 0 || surRow.SurKod.Contains("NIEOKRESLONY");
        }

        /// <summary>
        /// Identyfikator pary surowca w widoku (SurGID w starszych 32 bitach, SurDst w młodszych) jako "SurGID:SurDst".
        /// </summary>
        public string resolveSurGID(ulong GID)
        {
            return (GID >> 32) + ":" + (GID & 0xFFFFFFFF);
        }

        public string resolveSurParaToFilter(string surGID)
        {
            string[] p = surGID.Split(':');
            return "SurGID = " + p[0] + " and SurDst = " + p[1];
        }
    }
}
