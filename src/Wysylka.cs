namespace PulpitLogistyka
{
    /// <summary>
    /// Wysyłka, z którą jedzie paczka zamówienia (ZW.DodajDoPaczki).
    /// </summary>
    public class Wysylka
    {
        public int GIDNumer;
        public int stan;
        public string NumerPelny = string.Empty;
        public string List = string.Empty;
        public string EAN = string.Empty;
    }
}
