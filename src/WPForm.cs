namespace PulpitLogistyka
{
    /// <summary>
    /// Wydanie palet z dokumentem sprzedaży (ZW.tworzFS, gdy palet nie dodaje się do dokumentu jako pozycji).
    /// </summary>
    public partial class WPForm : PaletyForm
    {
        public WPForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// W trybie wydania: palety do rozliczenia zamówień, które są na dokumencie z PobierzStanPalet.
        /// </summary>
        public void aktualizujOkno()
        {
            if (dsRozliczPalety1.trybWydaniePalet)
            {
                dsRozliczPalety1.Wczytaj("1 = 1", "l.TrN_GIDNumer = @p0", dsRozliczPalety1.DokNumer);
            }
        }
    }
}
