namespace PulpitLogistyka
{
    public class RozliczDS
    {
        public static void usunRozliczenie(int pwGID, int rwGID)
        {
            throw new System.NotImplementedException();
        }
    }
}
