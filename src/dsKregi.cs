using System.Collections;

namespace PulpitLogistyka
{
    public class dsKregi
    {
        static readonly string[] czesci = { "SZEROKOSC", "MATERIAL", "GATUNEK", "HUTA", "KOLOR", "GRUBOSC", "CYNK" };

        /// <summary>
        /// Części kodu wyrobu (BL.) lub kręgu (KR.): SZEROKOSC.MATERIAL.GATUNEK.HUTA.KOLOR.GRUBOSC.CYNK po prefiksie;
        /// brakująca część to pusty tekst.
        /// </summary>
        public static Hashtable KodTable(string kod)
        {
            string[] p = (kod ?? "").Split('.');
            Hashtable t = new Hashtable();
            for (int i = 0; i < czesci.Length; i++)
            {
                t[czesci[i]] = i + 1 < p.Length ? p[i + 1] : "";
            }
            return t;
        }
    }
}
