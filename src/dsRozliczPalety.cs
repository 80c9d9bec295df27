using System.Collections;

namespace PulpitLogistyka
{
    public partial class dsRozliczPalety
    {
        public enum Typ { WydanieAutomat }

        public static Hashtable palety = new Hashtable();
        public static Hashtable zamkniecia = new Hashtable();
        public static int LINK_ZAMKNIECIE_TYP = 1;
        public bool trybWydaniePalet;
        public Typ TypWydania;

        public void PobierzStanPalet()
        {
            throw new System.NotImplementedException();
        }
    }
}
