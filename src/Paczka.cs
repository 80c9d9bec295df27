namespace PulpitLogistyka
{
    /// <summary>
    /// Paczka, do której trafia zamówienie (ZW.DodajDoPaczki).
    /// </summary>
    public class Paczka
    {
        public int GIDNumer;
        public int PCstan;
        public string NumerPelny = string.Empty;
        public string EAN = string.Empty;
    }
}
