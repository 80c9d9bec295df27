using System.Collections;
using System.Data.SqlClient;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Palety rozliczonych pozycji ZW (CDN.ZWRozlicz: ZwR_IloscPalet, do rozliczenia ZwR_IloscPaletDoRozl) i ich rozliczenia
    /// (CDN.ZWRozliczPalety): wydane z dokumentem sprzedaży, dodane do dokumentu, po przesunięciu, ręcznie, przy zamknięciu.
    /// </summary>
    public partial class dsRozliczPalety
    {
        /// <summary>Rodzaj rozliczenia, zapisywany jako typ powiązania (ZrP_LinkTyp).</summary>
        public enum Typ { WydanieAutomat = 1, Dokument, Przesuniecie, Rozliczenie, Zamkniecie }

        /// <summary>Towar paleta dodawany do dokumentów.</summary>
        public static string TowarPaleta = "PAL.EURO";
        /// <summary>Rozliczone w tej sesji od odświeżenia listy: ZWR_Id -> palety, które zostały do rozliczenia.</summary>
        public static Hashtable palety = new Hashtable();
        /// <summary>Zamówienia, których palety rozliczono (albo nie było czego) przy zamknięciu: ZW GIDNumer.</summary>
        public static Hashtable zamkniecia = new Hashtable();
        public static int LINK_ZAMKNIECIE_TYP = (int)Typ.Zamkniecie;
        public bool trybWydaniePalet;
        public Typ TypWydania;
        /// <summary>Dokument sprzedaży, z którym wydaje się palety (z PobierzStanPalet).</summary>
        public int DokNumer;

        /// <summary>
        /// Tryb wydania: zapamiętuje dokument sprzedaży otwarty w tej sesji XL, z którym będą wydane palety.
        /// </summary>
        public void PobierzStanPalet()
        {
            XLSession.XS.polaczSQL();
            SqlCommand cmd = new SqlCommand("select COALESCE(max(TrN_GIDNumer), 0) from CDN.TraNag where TrN_Sesja = @s and TrN_Stan = 1"
                + " and TrN_GIDTyp in (2033, 2034, 2037)", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@s", XLSession.XS.sesja);
            DokNumer = (int)cmd.ExecuteScalar();
        }

        /// <summary>
        /// Wczytuje pozycje ZW z paletami do rozliczenia (Ilosc = DoRozl) spełniające warunek (parametry @p0, @p1...);
        /// z dokumentem (warunek na l = CDN.TraLinki) tylko te, których zamówienie (ZW albo jego ZS) jest na takim dokumencie:
        /// TrnTyp/TrnNumer to najnowszy z nich.
        /// </summary>
        public void Wczytaj(string warunek, string dokument, params object[] p)
        {
            string sql = "select r.ZWR_Id ZWRId, n.ZaN_NumerPelny ZW, COALESCE(t.Twr_Kod, '') TwrKod, r.ZwR_IloscPaletDoRozl DoRozl,"
                + " r.ZwR_IloscPaletDoRozl Ilosc, " + (dokument == null ? "0 TrnTyp, 0 TrnNumer" : "max(l.TrN_GIDTyp) TrnTyp, max(l.TrN_GIDNumer) TrnNumer")
                + " from CDN.ZWRozlicz r join CDN.ZamNag n on n.ZaN_GIDNumer = r.ZamNumer left join CDN.TwrKarty t on t.Twr_GIDNumer = r.ZamTwr"
                + (dokument == null ? "" : " join CDN.ZamElem e on e.ZaE_GIDNumer = r.ZamNumer and e.ZaE_GIDLp = r.ZamLp"
                    + " join CDN.TraLinki l on l.gid in (r.ZamNumer, e.ZaE_ZSNumer) and " + dokument)
                + " where r.ZwR_IloscPaletDoRozl > 0 and " + warunek
                + " group by r.ZWR_Id, n.ZaN_NumerPelny, t.Twr_Kod, r.ZwR_IloscPaletDoRozl order by r.ZWR_Id";
            XLSession.XS.polaczSQL();
            SqlDataAdapter adapter = new SqlDataAdapter(sql, XLSession.XS.conn);
            for (int i = 0; i < p.Length; i++)
            {
                adapter.SelectCommand.Parameters.AddWithValue("@p" + i, p[i]);
            }
            Palety.Clear();
            adapter.Fill(Palety);
        }

        /// <summary>
        /// Zapisuje rozliczenie wierszy z Ilosc > 0 (typ TypWydania, dokument wiersza) i zmniejsza ich palety do rozliczenia.
        /// </summary>
        public void Zapisz()
        {
            foreach (PaletyRow r in Palety)
            {
                if (r.Ilosc > 0)
                {
                    Zapisz(r);
                }
            }
        }

        public void Zapisz(PaletyRow r)
        {
            XLSession.XS.polaczSQL();
            SqlCommand cmd = new SqlCommand("insert into CDN.ZWRozliczPalety (ZrP_ZWRId, ZrP_Ilosc, ZrP_LinkTyp, ZrP_TrnTyp, ZrP_TrnNumer, ZrP_Ope)"
                + " values (@id, @il, @typ, @tt, @tn, @ope); update CDN.ZWRozlicz set ZwR_IloscPaletDoRozl = ZwR_IloscPaletDoRozl - @il2"
                + " where ZWR_Id = @id2", XLSession.XS.conn);
            cmd.Parameters.AddWithValue("@id", r.ZWRId);
            cmd.Parameters.AddWithValue("@il", r.Ilosc);
            cmd.Parameters.AddWithValue("@typ", (int)TypWydania);
            cmd.Parameters.AddWithValue("@tt", r.TrnTyp);
            cmd.Parameters.AddWithValue("@tn", r.TrnNumer);
            cmd.Parameters.AddWithValue("@ope", XLSession.XS.uzytkownicy.currentUser.GID);
            cmd.Parameters.AddWithValue("@il2", r.Ilosc);
            cmd.Parameters.AddWithValue("@id2", r.ZWRId);
            cmd.ExecuteNonQuery();
            palety[r.ZWRId] = r.DoRozl - r.Ilosc;
        }
    }
}
