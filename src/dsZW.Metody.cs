namespace PulpitLogistyka
{
    public partial class dsZW
    {
        public bool sprawdzParowanie() { throw new System.NotImplementedException(); }

        public void podsumujSurowiec() { throw new System.NotImplementedException(); }

        public void pobierzStanySurowcow() { throw new System.NotImplementedException(); }

        public void dostosujIloscRWdlaBrakujacychSurowcow() { throw new System.NotImplementedException(); }

        public void uzupelnijSurNieokreslonym() { throw new System.NotImplementedException(); }

        public void pobierzFolie() { throw new System.NotImplementedException(); }

        public void dostosujIloscBrakujacychElementów() { throw new System.NotImplementedException(); }

        public void dodajElement(TypElementu typ, int twrNumer, string twrKod, string nazwa, decimal ilosc, int dokId) { throw new System.NotImplementedException(); }

        public void podsumujElementy(bool wszystkie) { throw new System.NotImplementedException(); }

        public KolrBlacha sprawdzKolor(string twrKod) { throw new System.NotImplementedException(); }

        public void UstawFolie(decimal mb, Folia folia, int zwId) { throw new System.NotImplementedException(); }

        public bool czyKragNieokreslony(SurParyRow surRow) { throw new System.NotImplementedException(); }

        public string resolveSurGID(ulong GID) { throw new System.NotImplementedException(); }

        public string resolveSurParaToFilter(string surGID) { throw new System.NotImplementedException(); }
    }
}
