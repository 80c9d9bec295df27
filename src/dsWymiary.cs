using System.Collections;
using System.Data.SqlClient;
using polanski_lib;

namespace PulpitLogistyka
{
    /// <summary>
    /// Wymiary (kawałki) pozycji B/P zamówienia: długość, m2 i rezerwacja każdej linii dachu.
    /// </summary>
    public partial class dsWymiary
    {
        /// <summary>
        /// Wymiary już wczytane, kluczem jest zamówienie i numer dachu; czyszczone przy odświeżeniu listy.
        /// </summary>
        public static Hashtable d = new Hashtable();

        public dsWymiary(SqlConnection conn, int gid, int typ, int nrDachu) : this()
        {
            SqlDataAdapter adapter = new SqlDataAdapter("select GIDLp, długość, m2, RezNumer, RezTyp from CDN.Wymiary where ZamNumer = @Gid and ZamTyp = @Typ and NumerDachu = @Dach order by GIDLp", conn);
            adapter.SelectCommand.Parameters.AddWithValue("@Gid", gid);
            adapter.SelectCommand.Parameters.AddWithValue("@Typ", typ);
            adapter.SelectCommand.Parameters.AddWithValue("@Dach", nrDachu);
            adapter.Fill(Wymiary);
        }

        /// <summary>
        /// Wymiary dachu zamówienia albo null, gdy pozycja nie ma kawałków.
        /// </summary>
        public static dsWymiary getWymiary(int gid, int nrDachu, SqlConnection conn)
        {
            string klucz = gid + "/" + nrDachu;
            if (!d.ContainsKey(klucz))
            {
                dsWymiary w = new dsWymiary(conn, gid, XLSession.ZWTyp, nrDachu);
                d[klucz] = w.Wymiary.Count > 0 ? w : null;
            }
            return (dsWymiary)d[klucz];
        }
    }
}
