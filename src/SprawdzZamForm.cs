using System.Collections;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    /// <summary>
    /// Sprawdzenia zaznaczonych zamówień przed operacją; po każdym użytkownik może wyjąć zamówienie z zaznaczonych.
    /// </summary>
    public class SprawdzZamForm
    {
        /// <summary>
        /// wydrukowane i archiwalne uruchamiają sprawdzenia ZW o tych nazwach; rozliczone pyta o zamówienia z pozycjami
        /// produkowanymi (typ inny niż T), które nie mają jeszcze RW i PW.
        /// </summary>
        public static void sprawdzPobrane(Hashtable zw, bool wydrukowane, bool archiwalne, bool rozliczone)
        {
            if (wydrukowane)
            {
                ZW.SprawdzCzyWydrukowane(zw);
            }
            if (archiwalne)
            {
                ZW.SprawdzCzyArchiwalne(zw);
            }
            if (rozliczone)
            {
                foreach (ZW z in new ArrayList(zw.Values))
                {
                    bool produkcja = false;
                    foreach (ZWPozycja zp in z.Nodes)
                    {
                        produkcja = produkcja || !zp.Typ.Equals("T");
                    }
                    if (produkcja && !z.czyRozliczone() && MessageBox.Show(" Zamówienie " + z.Name + " nie zostało rozliczone z produkcji (brak RW i PW). Czy wyjąć je z zaznaczonych zamówień?", "Czy usunąc ZW z zaznaczonych", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        zw.Remove(z.Name);
                    }
                }
            }
        }
    }
}
