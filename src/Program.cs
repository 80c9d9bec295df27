/*
 * Logs into the XL system, runs the main desk window until it closes, then logs out.
 */
using System;
using System.Windows.Forms;
using polanski_lib;

namespace PulpitLogistyka
{
    static class Program
    {
        /// <summary>
        /// Wybiera widoki listy zamówień: ZWPanelNowy2 i ZSPanel zamiast ZWPanel2 i ZSPanelNowy.
        /// </summary>
        public static bool nowy = true;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A non-empty string from zaloguj is an error message; it is shown and the program
            // ends without opening the window.
            string blad = XLSession.XS.zaloguj();
            if (blad.Length > 0)
            {
                MessageBox.Show(blad, "Logowanie do systemu XL");
                return;
            }
            Application.Run(new PulpitForm());
            XLSession.XS.wyloguj();
        }
    }
}
