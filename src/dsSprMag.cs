namespace PulpitLogistyka
{
    public class dsSprMag
    {
        public string sprawdzStanDla(dsZWPanel.ZamowieniaRow row, bool isZS)
        {
            throw new System.NotImplementedException();
        }
    }
}
