/*
 * Holds the program's single session with the XL system: numbered SQL connections, the cdn_api
 * session handle, and the company, centre and operator read at login. The static XS instance is
 * built from the connection string in settings when the type is first used, but no connection is
 * opened until polaczSQL runs. zaloguj must run first, because it fills sesja, which drukujXL,
 * wybierzZkontrolki and wyloguj pass to the API. SQL writes go through wykonajSQL on conn, which
 * reopens the connection and turns SQL errors into a log line and -1. The attribute helpers build
 * an update-then-insert write on top of it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PulpitLogistyka.Properties;

namespace polanski_lib
{
    /// <summary>
    /// Oddział (centrum) struktury firmy, w którym pracuje zalogowany operator.
    /// </summary>
    public class Centrum
    {
        public int GIDNumer;
        public string Seria;
        public int BankID;
        public string Nazwa;
    }

    public class Struktura
    {
        /// <summary>
        /// Starts as an empty Centrum; zaloguj replaces it once it finds the centre named in
        /// settings.
        /// </summary>
        public Centrum currentCentrum = new Centrum();
    }

    public class Uzytkownik
    {
        public int GID;
        public string Nazwisko;
    }

    public class Uzytkownicy
    {
        /// <summary>
        /// Starts as an empty Uzytkownik until zaloguj reads the operator row.
        /// </summary>
        public Uzytkownik currentUser = new Uzytkownik();
    }

    /// <summary>
    /// Sesja programu: połączenia SQL z bazą systemu XL, sesja API XL (cdn_api), bieżące centrum i operator.
    /// Jedna instancja na program (XS); połączenie, operator i centrum pochodzą z ustawień.
    /// </summary>
    public class XLSession
    {
        /// <summary>
        /// Shared instance; the static methods below reach conn and sesja only through it.
        /// </summary>
        public static XLSession XS = new XLSession();
        public static int ApiWersja = 20171;
        public static int ZWTyp = 960;
        public static int DSTAPITyp = 160;
        /// <summary>
        /// Function codes for wyswietlblad. Any other value, such as the 0 used at login, is
        /// reported as "Logowanie".
        /// </summary>
        public static int BF_NowyDokument = 1;
        public static int BF_DodajPozycje = 2;
        public static int BF_DodajSubPozycje = 3;
        public static int BF_ZamknijDokument = 4;

        /// <summary>
        /// Shared by every query in this class and by UstawRezerwacje; the same object is stored at
        /// index 0 of connList.
        /// </summary>
        public SqlConnection conn;
        /// <summary>
        /// Pozycja 0 to conn; createConnection dokłada kolejne i zwraca ich numer (zawsze większy od 0).
        /// </summary>
        public List<SqlConnection> connList = new List<SqlConnection>();
        /// <summary>
        /// API session handle written by XLLogin through ref; reset to 0 by wyloguj.
        /// </summary>
        public int sesja;
        public Struktura struktura = new Struktura();
        public Uzytkownicy uzytkownicy = new Uzytkownicy();
        private int GIDFirma;

        public XLSession()
        {
            // The constructor only creates the connection. The first polaczSQL call opens it.
            conn = new SqlConnection(Settings.Default.PolaczenieSQL);
            connList.Add(conn);
        }

        /// <summary>
        /// Loguje do API XL operatorem z ustawień, potem czyta firmę, centrum (XL_Centrum) i operatora z bazy.
        /// Zwraca pusty tekst albo opis błędu.
        /// </summary>
        public string zaloguj()
        {
            // The API login comes first. If it fails, the SQL queries are never run, and its error
            // code is described with function 0.
            int wynik = global::cdn_api.cdn_api.XLLogin(Settings.Default.XL_Operator, Settings.Default.XL_Haslo, Settings.Default.PolaczenieSQL, ref sesja);
            if (wynik != 0)
            {
                return wyswietlblad(wynik, 0);
            }
            if (!polaczSQL())
            {
                return "Brak połączenia z bazą danych";
            }
            // ExecuteScalar's result is cast straight to int, so the company row must exist with a
            // non-null number.
            GIDFirma = (int)new SqlCommand("select Frm_GIDNumer from CDN.Firma", conn).ExecuteScalar();
            SqlCommand cmd = new SqlCommand("select Cen_GIDNumer, Cen_Seria, Cen_BankID, Cen_Nazwa from CDN.Centra where Cen_Nazwa = @Nazwa", conn);
            cmd.Parameters.AddWithValue("@Nazwa", Settings.Default.XL_Centrum);
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                if (!r.Read())
                {
                    return "Nie znaleziono centrum " + Settings.Default.XL_Centrum;
                }
                // Columns are read by position, in the order of the select list above.
                struktura.currentCentrum = new Centrum { GIDNumer = r.GetInt32(0), Seria = r.GetString(1), BankID = r.GetInt32(2), Nazwa = r.GetString(3) };
            }
            cmd = new SqlCommand("select Ope_GIDNumer, Ope_Nazwisko from CDN.Operatorzy where Ope_Ident = @Ident", conn);
            cmd.Parameters.AddWithValue("@Ident", Settings.Default.XL_Operator);
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                // The operator is looked up by the same identifier used for the API login, so a
                // successful login is expected to have a matching row.
                r.Read();
                uzytkownicy.currentUser = new Uzytkownik { GID = r.GetInt32(0), Nazwisko = r.GetString(1) };
            }
            return string.Empty;
        }

        public void wyloguj()
        {
            global::cdn_api.cdn_api.XLLogout(sesja);
            // Zeroing sesja marks the session as closed for later API calls.
            sesja = 0;
        }

        public int getGIDFirma()
        {
            return GIDFirma;
        }

        public static string wyswietlblad(int kod, int funkcja)
        {
            // For example, kod 5 with funkcja 2 gives "Dodanie pozycji: <API description> (kod
            // 5)".
            string nazwa = funkcja == BF_NowyDokument ? "Nowy dokument" : funkcja == BF_DodajPozycje ? "Dodanie pozycji"
                : funkcja == BF_DodajSubPozycje ? "Dodanie subpozycji" : funkcja == BF_ZamknijDokument ? "Zamknięcie dokumentu" : "Logowanie";
            return nazwa + ": " + global::cdn_api.cdn_api.XLOpisBledu(kod) + " (kod " + kod + ")";
        }

        public int createConnection()
        {
            // Index 0 is already conn, so the first call returns 1. The index is returned whether
            // or not the connection opened; an open failure shows only in the log.
            connList.Add(new SqlConnection(Settings.Default.PolaczenieSQL));
            polaczSQL(connList.Count - 1);
            return connList.Count - 1;
        }

        public bool polaczSQL()
        {
            return polaczSQL(0);
        }

        public bool polaczSQL(int id)
        {
            try
            {
                // Open on an already open connection would throw, so only a connection that is not
                // open is touched. A Broken connection has to be closed before it can be opened
                // again.
                if (connList[id].State != System.Data.ConnectionState.Open)
                {
                    connList[id].Close();
                    connList[id].Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                // The error is logged instead of thrown, so callers see only false.
                dodajLoga("Błąd połączenia z bazą: " + ex.Message);
                return false;
            }
        }

        public bool wykonajPolecenieSQL(string polecenie)
        {
            // Both 0 changed rows and success count as true; only the -1 error result gives false.
            return wykonajSQL(new SqlCommand(polecenie, conn)) >= 0;
        }

        /// <summary>
        /// Wykonuje polecenie na conn; zwraca liczbę zmienionych wierszy albo -1 po błędzie SQL (zapisanym w logu).
        /// </summary>
        private int wykonajSQL(SqlCommand cmd)
        {
            if (!polaczSQL())
            {
                return -1;
            }
            try
            {
                // ExecuteNonQuery returns -1 for statements that change no rows. Clamping it to 0
                // keeps -1 reserved for errors.
                return Math.Max(cmd.ExecuteNonQuery(), 0);
            }
            catch (SqlException ex)
            {
                dodajLoga("Błąd SQL: " + ex.Message + " w: " + cmd.CommandText);
                return -1;
            }
        }

        public string getSqlSingleValue(string zapytanie)
        {
            // The result of opening is not checked here, so a failed connection surfaces as an
            // exception from ExecuteScalar.
            polaczSQL();
            object wartosc = new SqlCommand(zapytanie, conn).ExecuteScalar();
            return wartosc == null ? string.Empty : wartosc.ToString();
        }

        /// <summary>
        /// Dopisuje wiersz do pliku PulpitLogistyka.log obok programu.
        /// </summary>
        public void dodajLoga(string tekst)
        {
            try
            {
                // The timestamp uses a fixed format, so log lines sort by time whatever the
                // culture.
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PulpitLogistyka.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + tekst + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Kopiuje treść zapytania z parametrami do schowka. Schowek jest dostępny tylko w wątku STA (wątek okien
        /// programu); poza nim, albo gdy schowka nie ma, nic się nie dzieje.
        /// </summary>
        public void kopiujQueryDoSchowka(SqlDataAdapter adapter)
        {
            // Clipboard calls need an STA thread. On any other thread the method returns without
            // touching the clipboard.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                return;
            }
            string tekst = adapter.SelectCommand.CommandText;
            foreach (SqlParameter p in adapter.SelectCommand.Parameters)
            {
                // Each declaration is put in front of the text, so the parameters come out in
                // reverse order. For @A and then @B, the text starts with the @B line, then the @A
                // line, then the query. The type is the SqlDbType name, such as Int, and every
                // value is quoted.
                tekst = "declare " + p.ParameterName + " " + p.SqlDbType + " = '" + p.Value + "'" + Environment.NewLine + tekst;
            }
            try
            {
                // A busy or unavailable clipboard throws. The catch drops that error so copying
                // never interrupts the caller.
                Clipboard.SetText(tekst);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Atrybut liczbowy obiektu zwiększony o przyrost; zwraca wartość sprzed zmiany.
        /// </summary>
        public decimal zwiekszAtrybut(string klasa, int typ, int gid, int lp, decimal przyrost)
        {
            // Stays 0 when the attribute is missing or its text does not parse, because TryParse
            // also sets 0 on failure.
            decimal poprzednia = decimal.Zero;
            SqlCommand cmd = new SqlCommand("select Atr_Wartosc from CDN.Atrybuty where Atr_ObiTyp = @Typ and Atr_ObiNumer = @Numer and Atr_ObiLp = @Lp and Atr_Klasa = @Klasa", conn);
            dodajParametryAtrybutu(cmd, klasa, typ, gid, lp);
            polaczSQL();
            object wartosc = cmd.ExecuteScalar();
            if (wartosc != null)
            {
                // Invariant culture matches the format written below, so "2.5" reads as 2.5
                // whatever the machine's locale.
                decimal.TryParse(wartosc.ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out poprzednia);
            }
            // For example, a stored "2.5" with przyrost 1 writes "3.5" and returns 2.5.
            zapiszAtrybut(klasa, typ, gid, lp, (poprzednia + przyrost).ToString(System.Globalization.CultureInfo.InvariantCulture));
            return poprzednia;
        }

        public void ustawAtrybutTS(string klasa, int typ, int gid)
        {
            // Writes the current time as text in the same format as the log, with lp fixed at 0.
            zapiszAtrybut(klasa, typ, gid, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public void ustawAtrybut(string wartosc, string klasa, int typ, int gid)
        {
            // The value comes first here, unlike the other attribute helpers, where it comes last.
            zapiszAtrybut(klasa, typ, gid, 0, wartosc);
        }

        private void zapiszAtrybut(string klasa, int typ, int gid, int lp, string wartosc)
        {
            SqlCommand cmd = new SqlCommand("update CDN.Atrybuty set Atr_Wartosc = @Wartosc where Atr_ObiTyp = @Typ and Atr_ObiNumer = @Numer and Atr_ObiLp = @Lp and Atr_Klasa = @Klasa", conn);
            dodajParametryAtrybutu(cmd, klasa, typ, gid, lp);
            cmd.Parameters.AddWithValue("@Wartosc", wartosc);
            // Inserts only when the update matched no row. A -1 error result skips the insert, and
            // the same five parameters are reused by the insert text.
            if (wykonajSQL(cmd) == 0)
            {
                cmd.CommandText = "insert into CDN.Atrybuty (Atr_ObiTyp, Atr_ObiNumer, Atr_ObiLp, Atr_Klasa, Atr_Wartosc) values (@Typ, @Numer, @Lp, @Klasa, @Wartosc)";
                wykonajSQL(cmd);
            }
        }

        /// <summary>
        /// The parameter names must match both the select and the update/insert texts that use
        /// them.
        /// </summary>
        private static void dodajParametryAtrybutu(SqlCommand cmd, string klasa, int typ, int gid, int lp)
        {
            cmd.Parameters.AddWithValue("@Typ", typ);
            cmd.Parameters.AddWithValue("@Numer", gid);
            cmd.Parameters.AddWithValue("@Lp", lp);
            cmd.Parameters.AddWithValue("@Klasa", klasa);
        }

        /// <summary>
        /// Zleca wydruk raportu XL z filtrem; błąd API pokazuje użytkownikowi.
        /// </summary>
        public void drukujXL(string raport, string filtr, bool podglad)
        {
            // podglad is passed to the API as 1 or 0. A non-zero result is shown in a message box
            // rather than returned.
            int wynik = global::cdn_api.cdn_api.XLWydruk(sesja, raport, filtr, podglad ? 1 : 0);
            if (wynik != 0)
            {
                MessageBox.Show("Błąd wydruku " + raport + ": " + global::cdn_api.cdn_api.XLOpisBledu(wynik));
            }
        }

        /// <summary>
        /// Otwiera dokument w oknie systemu XL.
        /// </summary>
        public static void wybierzZkontrolki(int gidTyp, int gidNumer)
        {
            global::cdn_api.cdn_api.XLPokazDokument(XS.sesja, gidTyp, gidNumer);
        }

        /// <summary>
        /// Ustawia typ rezerwacji pozycji zamówienia; false, gdy pozycja nie ma rezerwacji albo SQL zwrócił błąd.
        /// </summary>
        public static bool UstawRezerwacje(int zamGID, int lp, int typ)
        {
            SqlCommand cmd = new SqlCommand("update CDN.Rezerwacje set Rez_Typ = @Typ where Rez_ZRDNumer = @Numer and Rez_ZRDLp = @Lp", XS.conn);
            cmd.Parameters.AddWithValue("@Typ", typ);
            cmd.Parameters.AddWithValue("@Numer", zamGID);
            cmd.Parameters.AddWithValue("@Lp", lp);
            // Greater than 0 means at least one reservation row changed. Both 0 rows and the -1
            // error give false.
            return XS.wykonajSQL(cmd) > 0;
        }
    }
}
