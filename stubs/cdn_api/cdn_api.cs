// Stand-in for the ERP's API library (cdn_api): a plain stand-in that writes documents, their elements and sub-elements,
// attributes and reservation links to the stand-in database (schema cdn, stubs/sqlserver) through System.Data.SqlClient on the
// connection string handed to XLLogin, so it goes through the same SQL Server front as the program. Print and window requests are
// recorded in CDN.XLWydruki. It checks no licence and makes no key. Only the members the program and XLSession call.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace cdn_api
{
    public class XLDokumentNagInfo_20171
    {
        public int Wersja, Typ, Tryb, ZamTyp, ZamFirma, KarNumer, ExpoNorm, GIDTyp, GIDNumer;
        public string Seria, Waluta, Akronim, Zwiazane, Opis, MagazynZ, MagazynD;
    }

    public class XLDokumentElemInfo_20171
    {
        public int Wersja, Agreguj, IloscReq, MagReq, CechaReq, DstFirma, DstTyp, DstNumer, ZamFirma, ZamTyp, ZamNumer, ZamLp;
        public int Zlom, FlagaVAT, StawkaPod, GIDTyp, GIDNumer, GIDLp;
        public string TowarKod, Magazyn, Cecha, CenaP, Cena, Ilosc, Vat;
    }

    public class XLDokumentSubElemInfo_20171
    {
        public int Wersja, EleFirma, EleTyp, EleNumer, EleLp, IloscReq, CechaReq, DstFirma, DstTyp, DstNumer;
        public int ZamFirma, ZamTyp, ZamNumer, ZamLp;
        public string Cecha, Ilosc, Magazyn;
    }

    public class XLAtrybutInfo_20171
    {
        public int Wersja, GIDNumer, GIDTyp, GIDLp, AtrFirma, AtrLp, AtrNumer, AtrTyp, GIDFirma;
        public string Klasa, Wartosc;
    }

    public class XLZamkniecieDokumentuInfo_20171
    {
        public int Wersja, Tryb;
    }

    public class XLRezDstInfo_20171
    {
        public int Wersja, GIDTyp, GIDFirma, GIDNumer, DstFirma, DstTyp, DstNumer, MagNumer;
    }

    /// <summary>
    /// Error codes: 0 ok, 1 unknown session (or the database failed), 2 unknown document handle or element, 3 bad operator or
    /// password, 17 product refused (unknown, archived, or not enough in stock), 18 delivery unknown or too small, 19 unknown
    /// warehouse.
    /// </summary>
    public static class cdn_api
    {
        class Dokument
        {
            public string Polaczenie;
            public int Typ, Numer, MagZ, MagD;
        }

        static readonly object blokada = new object();
        static readonly Dictionary<int, string> sesje = new Dictionary<int, string>();
        static readonly Dictionary<int, Dokument> dokumenty = new Dictionary<int, Dokument>();
        static int ostatniaSesja, ostatniDokument;

        public static int XLLogin(string operatorIdent, string haslo, string polaczenie, ref int sesja)
        {
            lock (blokada)
            {
                try
                {
                    if (Skalar(polaczenie, "select Ope_GIDNumer from CDN.Operatorzy where upper(Ope_Ident) = upper(@i) and Ope_Haslo = @h",
                        "@i", operatorIdent, "@h", haslo) == null)
                        return 3;
                }
                catch (Exception) { return 1; }
                sesja = ++ostatniaSesja;
                sesje[sesja] = polaczenie;
                return 0;
            }
        }

        public static int XLLogout(int sesja)
        {
            lock (blokada)
                return sesje.Remove(sesja) ? 0 : 1;
        }

        public static int XLNowyDokument(int sesja, ref int dokid, XLDokumentNagInfo_20171 DOK)
        {
            lock (blokada)
            {
                string c;
                if (!sesje.TryGetValue(sesja, out c)) return 1;
                if (DOK == null) return 2;
                try
                {
                    int magZ, magD;
                    if (!Magazyn(c, DOK.MagazynZ, out magZ) || !Magazyn(c, DOK.MagazynD, out magD)) return 19;
                    int knt = Int(Skalar(c, "select Knt_GIDNumer from CDN.KntKarty where Knt_Akronim = @a", "@a", DOK.Akronim));
                    string seria = DOK.Seria;
                    if (string.IsNullOrEmpty(seria))
                        seria = (string)Skalar(c, "select c.Cen_Seria from CDN.Magazyny m join CDN.Centra c on c.Cen_GIDNumer = m.Mag_CenNumer"
                            + " where m.Mag_GIDNumer = @m", "@m", magZ != 0 ? magZ : magD) ?? "";
                    int nr = Int(Skalar(c, "select coalesce(max(TrN_Numer), 0) + 1 from CDN.TraNag where TrN_GIDTyp = @t and TrN_Seria = @s"
                        + " and TrN_Rok = @r", "@t", DOK.Typ, "@s", seria, "@r", DateTime.Today.Year));
                    int numer = Int(Skalar(c, "insert into CDN.TraNag (TrN_GIDTyp, TrN_Seria, TrN_Numer, TrN_Rok, TrN_KntNumer, TrN_MagZNumer,"
                        + " TrN_MagDNumer, TrN_Opis, TrN_ExpoNorm, TrN_Waluta, TrN_Zwiazane, TrN_ZamTyp, TrN_KarNumer, TrN_Sesja) values (@t, @s,"
                        + " @nr, @r, @k, @mz, @md, @o, @e, @w, @z, @zt, @kar, @ses) returning TrN_GIDNumer",
                        "@t", DOK.Typ, "@s", seria, "@nr", nr, "@r", DateTime.Today.Year, "@k", knt, "@mz", magZ, "@md", magD, "@o", DOK.Opis,
                        "@e", DOK.ExpoNorm, "@w", string.IsNullOrEmpty(DOK.Waluta) ? "PLN" : DOK.Waluta, "@z", DOK.Zwiazane,
                        "@zt", DOK.ZamTyp, "@kar", DOK.KarNumer, "@ses", sesja));
                    DOK.GIDTyp = DOK.Typ;
                    DOK.GIDNumer = numer;
                    dokid = ++ostatniDokument;
                    dokumenty[dokid] = new Dokument { Polaczenie = c, Typ = DOK.Typ, Numer = numer, MagZ = magZ, MagD = magD };
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        public static int XLDodajPozycje(int dokid, XLDokumentElemInfo_20171 elem)
        {
            lock (blokada)
            {
                Dokument d;
                if (!dokumenty.TryGetValue(dokid, out d) || elem == null) return 2;
                string c = d.Polaczenie;
                try
                {
                    object[] twr = Wiersz(c, "select Twr_GIDNumer, Twr_Archiwalny from CDN.TwrKarty where Twr_Kod = @k", "@k", elem.TowarKod);
                    if (twr == null || Int(twr[1]) != 0) return 17;
                    int mag;
                    if (!Magazyn(c, elem.Magazyn, out mag)) return 19;
                    if (mag == 0) mag = Wydanie(d.Typ) || d.MagD == 0 ? d.MagZ : d.MagD;
                    decimal ilosc = Liczba(elem.Ilosc);
                    string cecha = elem.Cecha ?? "";
                    var pobrania = new List<KeyValuePair<int, decimal>>();
                    if (Wydanie(d.Typ))
                    {
                        int kod = Pobierz(c, Int(twr[0]), mag, ilosc, elem.DstNumer, elem.CechaReq == 1 ? cecha : "", 17, pobrania, ref cecha);
                        if (kod != 0) return kod;
                    }
                    else if (d.Typ == 1617 && mag == 0) return 19;
                    int lp = Int(Skalar(c, "select coalesce(max(TrE_GIDLp), 0) + 1 from CDN.TraElem where TrE_GIDNumer = @n", "@n", d.Numer));
                    int zamTyp = elem.ZamTyp == 0 && elem.ZamNumer != 0 ? 960 : elem.ZamTyp;
                    int dst = pobrania.Count > 0 ? pobrania[0].Key : elem.DstNumer;
                    if (d.Typ == 1617 && ilosc > 0)
                        dst = NowaDostawa(c, Int(twr[0]), mag, cecha, ilosc, Liczba(elem.Cena), d, lp, elem.ZamNumer, elem.ZamLp);
                    bool vat = !string.IsNullOrEmpty(elem.Vat);
                    Wykonaj(c, "insert into CDN.TraElem (TrE_GIDTyp, TrE_GIDNumer, TrE_GIDLp, TrE_TwrNumer, TrE_Ilosc, TrE_Cena, TrE_CenaP,"
                        + " TrE_MagNumer, TrE_DstNumer, TrE_Cecha, TrE_ZamTyp, TrE_ZamNumer, TrE_ZamLp, TrE_Zlom, TrE_FlagaVat, TrE_StawkaPod,"
                        + " TrE_Vat) values (@t, @n, @lp, @twr, @il, @c, @cp, @m, @d, @ce, @zt, @zn, @zl, @zlom, @fv, @sp, @v)",
                        "@t", d.Typ, "@n", d.Numer, "@lp", lp, "@twr", Int(twr[0]), "@il", ilosc, "@c", Liczba(elem.Cena),
                        "@cp", Liczba(elem.CenaP), "@m", mag, "@d", dst, "@ce", cecha, "@zt", zamTyp, "@zn", elem.ZamNumer,
                        "@zl", elem.ZamLp, "@zlom", elem.Zlom, "@fv", vat ? elem.FlagaVAT : 1, "@sp", vat ? elem.StawkaPod : 23,
                        "@v", vat ? elem.Vat : "23");
                    Zdejmij(c, d.Numer, lp, 0, pobrania);
                    elem.GIDTyp = d.Typ;
                    elem.GIDNumer = d.Numer;
                    elem.GIDLp = lp;
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        public static int XLDodajSubPozycje(int dokid, XLDokumentSubElemInfo_20171 sub)
        {
            lock (blokada)
            {
                Dokument d;
                if (!dokumenty.TryGetValue(dokid, out d) || sub == null || sub.EleNumer != d.Numer) return 2;
                string c = d.Polaczenie;
                try
                {
                    object[] el = Wiersz(c, "select TrE_TwrNumer, TrE_MagNumer, TrE_ZamTyp, TrE_ZamNumer, TrE_ZamLp, TrE_Cena from CDN.TraElem"
                        + " where TrE_GIDNumer = @n and TrE_GIDLp = @lp", "@n", d.Numer, "@lp", sub.EleLp);
                    if (el == null) return 2;
                    int mag;
                    if (!Magazyn(c, sub.Magazyn, out mag)) return 19;
                    if (mag == 0) mag = Int(el[1]);
                    decimal ilosc = Liczba(sub.Ilosc);
                    string cecha = sub.Cecha ?? "";
                    var pobrania = new List<KeyValuePair<int, decimal>>();
                    if (Wydanie(d.Typ))
                    {
                        int kod = Pobierz(c, Int(el[0]), mag, ilosc, sub.DstNumer, sub.CechaReq == 1 ? cecha : "", 18, pobrania, ref cecha);
                        if (kod != 0) return kod;
                    }
                    int zamNumer = sub.ZamNumer != 0 ? sub.ZamNumer : Int(el[3]);
                    int zamLp = sub.ZamNumer != 0 ? sub.ZamLp : Int(el[4]);
                    int zamTyp = sub.ZamNumer != 0 ? (sub.ZamTyp != 0 ? sub.ZamTyp : 960) : Int(el[2]);
                    int dst = pobrania.Count > 0 ? pobrania[0].Key : sub.DstNumer;
                    if (d.Typ == 1617 && ilosc > 0)
                    {
                        if (mag == 0) return 19;
                        dst = NowaDostawa(c, Int(el[0]), mag, cecha, ilosc, (decimal)el[5], d, sub.EleLp, zamNumer, zamLp);
                    }
                    int subLp = Int(Skalar(c, "select coalesce(max(TrS_SubLp), 0) + 1 from CDN.TraSElem where TrS_GIDNumer = @n and TrS_GIDLp = @lp",
                        "@n", d.Numer, "@lp", sub.EleLp));
                    Wykonaj(c, "insert into CDN.TraSElem (TrS_GIDNumer, TrS_GIDLp, TrS_SubLp, TrS_Ilosc, TrS_MagNumer, TrS_DstNumer, TrS_Cecha,"
                        + " TrS_ZamTyp, TrS_ZamNumer, TrS_ZamLp) values (@n, @lp, @s, @il, @m, @d, @ce, @zt, @zn, @zl);"
                        + " update CDN.TraElem set TrE_Ilosc = TrE_Ilosc + @il where TrE_GIDNumer = @n and TrE_GIDLp = @lp",
                        "@n", d.Numer, "@lp", sub.EleLp, "@s", subLp, "@il", ilosc, "@m", mag, "@d", dst, "@ce", cecha, "@zt", zamTyp,
                        "@zn", zamNumer, "@zl", zamLp);
                    Zdejmij(c, d.Numer, sub.EleLp, subLp, pobrania);
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        public static int XLDodajAtrybut(int sesja, XLAtrybutInfo_20171 atr)
        {
            lock (blokada)
            {
                string c;
                if (!sesje.TryGetValue(sesja, out c)) return 1;
                if (atr == null || atr.GIDNumer == 0 || string.IsNullOrEmpty(atr.Klasa)) return 2;
                try
                {
                    Wykonaj(c, "insert into CDN.Atrybuty (Atr_ObiTyp, Atr_ObiNumer, Atr_ObiLp, Atr_Klasa, Atr_Wartosc) values (@t, @n, @lp, @k, @w)"
                        + " on conflict (Atr_ObiTyp, Atr_ObiNumer, Atr_ObiLp, Atr_Klasa) do update set Atr_Wartosc = excluded.Atr_Wartosc",
                        "@t", atr.GIDTyp, "@n", atr.GIDNumer, "@lp", atr.GIDLp, "@k", atr.Klasa, "@w", atr.Wartosc);
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        /// <summary>Closes the document and releases the handle; a document with no elements is deleted (Tryb = -1).</summary>
        public static int XLZamknijDokument(int dokid, XLZamkniecieDokumentuInfo_20171 zamkniecie)
        {
            lock (blokada)
            {
                Dokument d;
                if (!dokumenty.TryGetValue(dokid, out d)) return 2;
                try
                {
                    if (Int(Skalar(d.Polaczenie, "select count(*)::int from CDN.TraElem where TrE_GIDNumer = @n", "@n", d.Numer)) == 0)
                    {
                        Wykonaj(d.Polaczenie, "delete from CDN.TraNag where TrN_GIDNumer = @n", "@n", d.Numer);
                        if (zamkniecie != null) zamkniecie.Tryb = -1;
                    }
                    else
                        Wykonaj(d.Polaczenie, "update CDN.TraNag set TrN_Stan = 2 where TrN_GIDNumer = @n", "@n", d.Numer);
                    dokumenty.Remove(dokid);
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        public static int XlDodajZasobDoRezerwacji(int sesja, ref int RezId, XLRezDstInfo_20171 info)
        {
            lock (blokada)
            {
                string c;
                if (!sesje.TryGetValue(sesja, out c)) return 1;
                if (info == null) return 18;
                try
                {
                    object dstMag = Skalar(c, "select Dst_MagNumer from CDN.Dostawy where Dst_GIDNumer = @d", "@d", info.DstNumer);
                    if (dstMag == null || Skalar(c, "select 1 from CDN.Rezerwacje where Rez_GIDNumer = @r", "@r", info.GIDNumer) == null)
                        return 18;
                    int mag = info.MagNumer != 0 ? info.MagNumer : Int(dstMag);
                    if (Skalar(c, "select 1 from CDN.Magazyny where Mag_GIDNumer = @m", "@m", mag) == null) return 19;
                    Wykonaj(c, "update CDN.Rezerwacje set Rez_DstNumer = @d, Rez_MagNumer = @m where Rez_GIDNumer = @r",
                        "@d", info.DstNumer, "@m", mag, "@r", info.GIDNumer);
                    RezId = info.GIDNumer;
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        /// <summary>Records a print request (report and filter); no report is rendered.</summary>
        public static int XLWydruk(int sesja, string raport, string filtr, int podglad)
        {
            return Zapisz(sesja, raport, filtr);
        }

        /// <summary>Records the request to open a document in the ERP's window.</summary>
        public static int XLPokazDokument(int sesja, int gidTyp, int gidNumer)
        {
            return Zapisz(sesja, "<okno>", "GIDTyp=" + gidTyp + " GIDNumer=" + gidNumer);
        }

        public static string XLOpisBledu(int kod)
        {
            switch (kod)
            {
                case 0: return "Operacja zakończona poprawnie";
                case 1: return "Nieznana sesja lub błąd połączenia z bazą danych";
                case 2: return "Nieznany dokument lub pozycja dokumentu";
                case 3: return "Nieprawidłowy operator lub hasło";
                case 17: return "Towar nieznany, archiwalny lub niewystarczająca ilość towaru w magazynie";
                case 18: return "Nieznana dostawa (lub rezerwacja) albo za mała ilość w dostawie";
                case 19: return "Nieznany magazyn";
                default: return "Nieznany kod błędu " + kod;
            }
        }

        static int Zapisz(int sesja, string raport, string filtr)
        {
            lock (blokada)
            {
                string c;
                if (!sesje.TryGetValue(sesja, out c)) return 1;
                try
                {
                    Wykonaj(c, "insert into CDN.XLWydruki (Wyd_Sesja, Wyd_Raport, Wyd_Filtr) values (@s, @r, @f)",
                        "@s", sesja, "@r", raport, "@f", filtr);
                    return 0;
                }
                catch (SqlException) { return 1; }
            }
        }

        // Issuing documents take stock: MMW, FS, PA, FSE, RW.
        static bool Wydanie(int typ)
        {
            return typ == 1603 || typ == 2033 || typ == 2034 || typ == 2037 || typ == 1616;
        }

        // Plans the deliveries to draw ilosc from: the named delivery (its own error code when unknown or too small), else FIFO
        // over the product's deliveries in the warehouse (any warehouse when 0), of the feature when one is required (17 if short).
        static int Pobierz(string c, int twr, int mag, decimal ilosc, int dstNumer, string cecha, int kodDostawy,
            List<KeyValuePair<int, decimal>> plan, ref string cechaDostawy)
        {
            if (dstNumer > 0)
            {
                object[] dst = Wiersz(c, "select Dst_TwrNumer, Dst_MagNumer, Dst_Ilosc, Dst_Cecha from CDN.Dostawy where Dst_GIDNumer = @d",
                    "@d", dstNumer);
                if (dst == null || Int(dst[0]) != twr || (mag != 0 && Int(dst[1]) != mag) || (decimal)dst[2] < ilosc) return kodDostawy;
                if (ilosc > 0) plan.Add(new KeyValuePair<int, decimal>(dstNumer, ilosc));
                if (cechaDostawy.Length == 0) cechaDostawy = (string)dst[3];
                return 0;
            }
            if (ilosc <= 0) return 0;
            var reszta = ilosc;
            using (var con = new SqlConnection(c))
            {
                con.Open();
                var cmd = new SqlCommand("select Dst_GIDNumer, Dst_Ilosc, Dst_Cecha from CDN.Dostawy where Dst_TwrNumer = @t and Dst_Ilosc > 0"
                    + (mag != 0 ? " and Dst_MagNumer = @m" : "") + (cecha.Length > 0 ? " and Dst_Cecha = @c" : "")
                    + " order by Dst_Data, Dst_GIDNumer", con);
                cmd.Parameters.AddWithValue("@t", twr);
                if (mag != 0) cmd.Parameters.AddWithValue("@m", mag);
                if (cecha.Length > 0) cmd.Parameters.AddWithValue("@c", cecha);
                using (var rd = cmd.ExecuteReader())
                    while (reszta > 0 && rd.Read())
                    {
                        decimal ile = Math.Min(reszta, rd.GetDecimal(1));
                        plan.Add(new KeyValuePair<int, decimal>(rd.GetInt32(0), ile));
                        if (cechaDostawy.Length == 0) cechaDostawy = rd.GetString(2);
                        reszta -= ile;
                    }
            }
            return reszta > 0 ? 17 : 0;
        }

        static void Zdejmij(string c, int numer, int lp, int subLp, List<KeyValuePair<int, decimal>> plan)
        {
            foreach (var p in plan)
                Wykonaj(c, "update CDN.Dostawy set Dst_Ilosc = Dst_Ilosc - @il where Dst_GIDNumer = @d;"
                    + " insert into CDN.TraDst (TrD_GIDNumer, TrD_GIDLp, TrD_SubLp, TrD_DstNumer, TrD_Ilosc) values (@n, @lp, @s, @d, @il)",
                    "@il", p.Value, "@d", p.Key, "@n", numer, "@lp", lp, "@s", subLp);
        }

        // The delivery a PW creates, with its feature and the order line it was made for.
        static int NowaDostawa(string c, int twr, int mag, string cecha, decimal ilosc, decimal cena, Dokument d, int lp, int zamNumer, int zamLp)
        {
            return Int(Skalar(c, "insert into CDN.Dostawy (Dst_TwrNumer, Dst_MagNumer, Dst_Cecha, Dst_IloscPocz, Dst_Ilosc, Dst_Cena, Dst_TrnTyp,"
                + " Dst_TrnNumer, Dst_TrnLp, Dst_ZamNumer, Dst_ZamLp) values (@t, @m, @c, @il, @il, @cena, @tt, @tn, @tl, @zn, @zl)"
                + " returning Dst_GIDNumer", "@t", twr, "@m", mag, "@c", cecha, "@il", ilosc, "@cena", cena, "@tt", d.Typ, "@tn", d.Numer,
                "@tl", lp, "@zn", zamNumer, "@zl", zamLp));
        }

        // A warehouse code to its id: empty or "<WSZ>" (any) gives 0; false when the code is unknown.
        static bool Magazyn(string c, string kod, out int id)
        {
            id = 0;
            if (string.IsNullOrEmpty(kod) || kod == "<WSZ>") return true;
            object o = Skalar(c, "select Mag_GIDNumer from CDN.Magazyny where Mag_Kod = @k", "@k", kod);
            id = Int(o);
            return o != null;
        }

        static decimal Liczba(string s)
        {
            decimal v;
            if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.CurrentCulture, out v)
                || decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out v))
                return v;
            return 0;
        }

        static int Int(object o)
        {
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }

        static void Parametry(SqlCommand cmd, params object[] p)
        {
            for (int i = 0; i + 1 < p.Length; i += 2)
                cmd.Parameters.AddWithValue((string)p[i], p[i + 1] ?? "");
        }

        static object[] Wiersz(string c, string sql, params object[] p)
        {
            using (var con = new SqlConnection(c))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                Parametry(cmd, p);
                using (var rd = cmd.ExecuteReader())
                {
                    if (!rd.Read()) return null;
                    var w = new object[rd.FieldCount];
                    rd.GetValues(w);
                    return w;
                }
            }
        }

        static object Skalar(string c, string sql, params object[] p)
        {
            object[] w = Wiersz(c, sql, p);
            return w == null || w[0] is DBNull ? null : w[0];
        }

        static void Wykonaj(string c, string sql, params object[] p)
        {
            using (var con = new SqlConnection(c))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                Parametry(cmd, p);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
