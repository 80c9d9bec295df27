/*
 * Test support that rebuilds the stub database, logs in the XL session, adjusts settings, runs
 * scalar queries and answers modal dialogs. NowaBaza runs psql to reload schema and seed data,
 * reloads Settings.Default, and logs in only on its first call in the process. Ustaw changes
 * settings in memory until the next reload, and Skalar and Liczba query through the same
 * PolaczenieSQL connection string. Dialogi polls on a Windows Forms timer while a modal window's
 * message loop runs, closes each visible modal form with the next queued answer and records what
 * it closed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using polanski_lib;
using PulpitLogistyka.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PulpitLogistyka.Tests
{
    /// <summary>
    /// Baza zastępcza (stubs/sqlserver, uruchomiona przez tests/run.sh), logowanie i ustawienia dla testów.
    /// </summary>
    public static class Srodowisko
    {
        /// <summary>
        /// Static, so it lasts for the whole test run: the XL session is logged in once, however
        /// many tests call NowaBaza.
        /// </summary>
        private static bool zalogowany;

        /// <summary>
        /// Walks up from the test assembly's folder until it finds a folder holding
        /// stubs/sqlserver/schema.sql. If no ancestor has it, d becomes null and Path.Combine
        /// throws.
        /// </summary>
        public static string Katalog
        {
            get
            {
                string d = Path.GetDirectoryName(typeof(Srodowisko).Assembly.Location);
                while (!File.Exists(Path.Combine(d, "stubs", "sqlserver", "schema.sql")))
                {
                    // Trimming a trailing separator first makes GetDirectoryName return the parent
                    // rather than the same folder.
                    d = Path.GetDirectoryName(d.TrimEnd(Path.DirectorySeparatorChar));
                }
                return d;
            }
        }

        /// <summary>
        /// Wczytuje od nowa schemat i dane bazy zastępczej, przywraca ustawienia i (raz) loguje sesję XL.
        /// </summary>
        public static void NowaBaza()
        {
            string sql = Path.Combine(Katalog, "stubs", "sqlserver");
            // Drops the cdn schema with cascade, then runs schema.sql and seed.sql in that order.
            // ON_ERROR_STOP=1 makes psql stop at the first failing statement with a nonzero exit
            // code, which the Assert below turns into a test failure.
            ProcessStartInfo psi = new ProcessStartInfo("psql", "-h 127.0.0.1 -U pulpit -d cdnxl -q -v ON_ERROR_STOP=1 -c \"drop schema if exists cdn cascade\" -f schema.sql -f seed.sql");
            psi.WorkingDirectory = sql;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["PGPASSWORD"] = "pulpit";
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            psi.EnvironmentVariables["PGOPTIONS"] = "-c client_min_messages=warning";
            using (Process p = Process.Start(psi))
            {
                // Output is redirected, so it is drained before WaitForExit; otherwise a full pipe
                // buffer could block psql forever.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            // Throws away in-memory changes made by Ustaw in earlier tests, so each test starts
            // from the saved settings.
            Settings.Default.Reload();
            if (!zalogowany)
            {
                // zaloguj returns an empty string on success and a message on failure, as
                // StartTesty checks with a wrong password.
                Assert.Equal(string.Empty, XLSession.XS.zaloguj());
                zalogowany = true;
            }
        }

        /// <summary>
        /// Sets the value in memory only; the next NowaBaza or Settings.Default.Reload() undoes it.
        /// </summary>
        public static void Ustaw(string nazwa, object wartosc)
        {
            Settings.Default[nazwa] = wartosc;
        }

        public static object Skalar(string sql, params object[] parametry)
        {
            using (SqlConnection c = new SqlConnection(Settings.Default.PolaczenieSQL))
            {
                c.Open();
                SqlCommand cmd = new SqlCommand(sql, c);
                for (int i = 0; i < parametry.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, parametry[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        public static int Liczba(string sql, params object[] parametry)
        {
            // A query with no rows gives null, which Convert turns into 0; a DBNull result throws
            // InvalidCastException.
            return Convert.ToInt32(Skalar(sql, parametry));
        }
    }

    /// <summary>
    /// Odpowiada na okna modalne (MessageBox i formularze programu), które pojawią się w czasie działania
    /// bloku using: kolejne okno dostaje kolejną odpowiedź (DialogResult albo funkcję, która ustawia okno i
    /// zwraca wynik); po wyczerpaniu odpowiedzi okno dostaje No. Teksty pokazanych okien są w Pokazane.
    /// </summary>
    public class Dialogi : IDisposable
    {
        public readonly List<string> Pokazane = new List<string>();
        private readonly Queue<object> odpowiedzi;
        /// <summary>
        /// Has the Tick event and Interval of the Windows Forms timer, whose ticks run on the UI
        /// thread and are handled inside a modal dialog's message loop.
        /// </summary>
        private readonly Timer timer = new Timer();

        public Dialogi(params object[] odpowiedzi)
        {
            this.odpowiedzi = new Queue<object>(odpowiedzi);
            timer.Interval = 50;
            timer.Tick += odpowiedz;
            timer.Start();
        }

        /// <summary>
        /// Each tick takes the last visible modal form in Application.OpenForms, or returns at once
        /// if there is none.
        /// </summary>
        private void odpowiedz(object sender, EventArgs e)
        {
            Form okno = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Modal && f.Visible)
                {
                    okno = f;
                }
            }
            if (okno == null)
            {
                return;
            }
            // If the form's type has a private instance field msgbox_text, its value is added to
            // the record after the title.
            var pole = okno.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Pokazane.Add(okno.GetType().Name + ": " + okno.Text + (pole != null ? ": " + pole.GetValue(okno) : ""));
            // For example, new Dialogi(DialogResult.OK) answers the first window with OK and every
            // later one with No.
            object o = odpowiedzi.Count > 0 ? odpowiedzi.Dequeue() : DialogResult.No;
            Func<Form, DialogResult> f2 = o as Func<Form, DialogResult>;
            // Setting DialogResult on a modal form closes it. A queued item that is neither a
            // DialogResult nor a Func<Form, DialogResult> throws InvalidCastException here.
            okno.DialogResult = f2 != null ? f2(okno) : (DialogResult)o;
        }

        /// <summary>
        /// After this, no more windows are answered, so a dialog opened later would wait for input.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
