/*
 * UI tests of startup and the main window's order tree, each run against freshly reseeded stub
 * data. Helpers open a PulpitForm, click an operation's button by name and find a tree node. The
 * tests check login results, which orders the tree shows, their positions and colours, and that an
 * operation with nothing selected only shows a message.
 */
using System.Linq;
using System.Windows.Forms;
using polanski_lib;
using PulpitLogistyka.Properties;
using Xunit;

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Start programu (logowanie sesji XL) i lista zamówień w głównym oknie.
    /// </summary>
    public class StartTesty
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts with a reloaded
        /// database and settings.
        /// </summary>
        public StartTesty()
        {
            Srodowisko.NowaBaza();
        }

        public static PulpitForm Okno()
        {
            PulpitForm okno = new PulpitForm();
            okno.Show();
            return okno;
        }

        /// <summary>
        /// Finds the button named "btn" plus the enum member's name anywhere in the form. If there
        /// is no such button, indexing the empty array throws.
        /// </summary>
        public static void Kliknij(PulpitForm okno, OperacjeState operacja)
        {
            ((Button)okno.Controls.Find("btn" + operacja, true)[0]).PerformClick();
        }

        /// <summary>
        /// Single throws unless there is exactly one tree and exactly one node with that Name.
        /// </summary>
        public static ZW Wezel(PulpitForm okno, string nazwa)
        {
            return okno.Controls.Find("drzewo", true).Cast<TreeView>().Single().Nodes.Cast<ZW>().Single(z => z.Name == nazwa);
        }

        [Fact]
        public void Logowanie_CentrumIOperatorZBazy_ZleHasloOdrzucone()
        {
            // The wrong password must make login return a message with "(kod 3)". Reload then
            // restores the right password, and the second login must succeed.
            Srodowisko.Ustaw("XL_Haslo", "zle");
            Assert.Contains("(kod 3)", XLSession.XS.zaloguj());
            Settings.Default.Reload();
            Assert.Equal(string.Empty, XLSession.XS.zaloguj());
            Assert.True(XLSession.XS.sesja > 0);
            Centrum c = XLSession.XS.struktura.currentCentrum;
            // The values are compared as one array, so a mismatch shows all three fields together.
            Assert.Equal(new object[] { 1, "Centrala", "CEN" }, new object[] { c.GIDNumer, c.Nazwa, c.Seria });
            Assert.Equal(1, XLSession.XS.uzytkownicy.currentUser.GID);
            Assert.Equal(1, XLSession.XS.getGIDFirma());
        }

        [Fact]
        public void Odswiez_DrzewoZamowienZPozycjamiIKolorami()
        {
            using (PulpitForm okno = Okno())
            {
                TreeView drzewo = (TreeView)okno.Controls.Find("drzewo", true)[0];
                // Compared after sorting, so the order of the tree's nodes does not matter.
                Assert.Equal(new[] { 201, 202, 204, 205, 206, 207, 208, 211, 212, 221 }, drzewo.Nodes.Cast<ZW>().Select(z => z.ZWGIDNumer).OrderBy(g => g));
                Assert.Equal(ZW.TytulListy, okno.Controls.Find("lblTytul", true)[0].Text);
                ZW dach = drzewo.Nodes.Cast<ZW>().Single(z => z.ZWGIDNumer == 205);
                Assert.Equal(new[] { "B", "P" }, dach.Nodes.Cast<ZWPozycja>().Select(p => p.Typ).OrderBy(t => t));
                ZWPozycja b = dach.Nodes.Cast<ZWPozycja>().Single(p => p.Typ == "B");
                Assert.Equal(new[] { 4000, 4000, 2500 }, b.wymiary.Wymiary.Select(w => w.długość));
                Assert.Equal(Settings.Default.Kolor_ZW_Tlo_Rozliczone, drzewo.Nodes.Cast<ZW>().Single(z => z.ZWGIDNumer == 206).BackColor);
                Assert.Equal(Settings.Default.Kolor_ZW_Tlo_Brak_Surowca, drzewo.Nodes.Cast<ZW>().Single(z => z.ZWGIDNumer == 207).BackColor);

                // Turning the setting off and refreshing must list nodes by ZSGID, with each node
                // marked isZS and named by its ZS value.
                Srodowisko.Ustaw("_WidokZamWewnetrzne", false);
                Kliknij(okno, OperacjeState.Odswiez);
                Assert.Equal(new[] { 101, 102, 104, 105, 106, 107, 108 }, drzewo.Nodes.Cast<ZW>().Select(z => z.ZSGID).OrderBy(g => g));
                Assert.True(drzewo.Nodes.Cast<ZW>().All(z => z.isZS && z.Name == z.ZS));
            }
        }

        [Fact]
        public void OperacjaBezZaznaczenia_KomunikatIBrakDokumentu()
        {
            // The single queued OK answers the message; any second dialog would get No and show up
            // in Pokazane.
            using (PulpitForm okno = Okno())
            using (Dialogi d = new Dialogi(DialogResult.OK))
            {
                Kliknij(okno, OperacjeState.MMW);
                Assert.Single(d.Pokazane);
                Assert.Contains("Nie zaznaczono", d.Pokazane[0]);
            }
            // The count of TraNag rows with this TrN_GIDTyp must stay zero, so the refused
            // operation left no document behind.
            Assert.Equal(0, Srodowisko.Liczba("select count(*) from CDN.TraNag where TrN_GIDTyp = 1603"));
        }
    }
}
