using System.Collections;

namespace PulpitLogistyka
{
    public class dsKregi
    {
        public static Hashtable KodTable(string kod)
        {
            throw new System.NotImplementedException();
        }
    }
}
