/*
 * Shows the current centre's orders as a checkable tree and runs operations on the checked ones.
 * Both the operations bar and the context menu collect checked top-level ZW nodes through
 * zaznaczoneDoOperacji and pass that Hashtable to static ZW methods or to each ZW. They then
 * rebuild the whole tree with odswiez, so checkmarks do not survive an operation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using polanski_lib;
using PulpitLogistyka.Properties;

namespace PulpitLogistyka
{
    /// <summary>
    /// Główne okno: pasek operacji i drzewo zamówień (węzeł ZW na zamówienie, pozycje pod nim).
    /// </summary>
    public partial class PulpitForm : Form
    {
        public PulpitForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The tree is filled on first show, after base.OnLoad has raised the Load event.
            odswiez();
        }

        /// <summary>
        /// Odświeża listę zamówień bieżącego centrum według ustawień widoku i buduje drzewo od nowa.
        /// </summary>
        public void odswiez()
        {
            Settings s = Settings.Default;
            int centrum = XLSession.XS.struktura.currentCentrum.GIDNumer;
            // Any view other than internal orders counts as ZS, and this decides which order
            // number groups rows into nodes.
            bool isZS = !s._WidokZamWewnetrzne;
            // The title and the list are built from the same Settings values; lblTytul then takes
            // the title.
            ZW.createTytulListy(centrum, s._WidokZamWewnetrzne, true, s._WidokZamLiczDostepnosc, s._WidokZamLiczStan, s._WidokZamWszystkie, s._WidokWysDniWstecz, s._WidokZamDniWprzod, false, s._PokazujZamowieniaZrealizowane, 0);
            ZW.odswiezListeZamowien(centrum, s._WidokZamWewnetrzne, true, s._WidokZamLiczDostepnosc, s._WidokZamLiczStan, s._WidokZamWszystkie, s._WidokWysDniWstecz, s._WidokZamDniWprzod, false, s._PokazujZamowieniaZrealizowane, 0, 0);
            lblTytul.Text = ZW.TytulListy;
            // BeginUpdate holds off repainting until EndUpdate while nodes are cleared and added.
            drzewo.BeginUpdate();
            drzewo.Nodes.Clear();
            // The list can hold several rows for one order number, and only the first row per ZS
            // or ZW number adds a node. For example, rows numbered 12, 12 and 15 give two nodes.
            HashSet<int> zamowienia = new HashSet<int>();
            foreach (dsZWPanel.ZamowieniaRow r in ZW.ListaZamowien.Zamowienia)
            {
                if (zamowienia.Add(isZS ? r.ZS_GIDNumer : r.ZW_GIDNumer))
                {
                    drzewo.Nodes.Add(new ZW(ZW.ListaZamowien, r, isZS));
                }
            }
            drzewo.EndUpdate();
        }

        /// <summary>
        /// Zaznaczone zamówienia, kluczem jest nazwa węzła.
        /// </summary>
        public Hashtable zaznaczone()
        {
            Hashtable lista = new Hashtable();
            // Only top-level nodes are scanned, so checked child nodes are ignored. Nodes with the
            // same Name collapse into one entry, the last one scanned.
            foreach (TreeNode node in drzewo.Nodes)
            {
                if (node.Checked && node is ZW)
                {
                    lista[node.Name] = node;
                }
            }
            return lista;
        }

        /// <summary>
        /// Zaznaczone zamówienia albo null, gdy nic nie zaznaczono (wtedy mówi o tym użytkownikowi).
        /// </summary>
        private Hashtable zaznaczoneDoOperacji()
        {
            Hashtable lista = zaznaczone();
            if (lista.Count == 0)
            {
                MessageBox.Show("Nie zaznaczono żadnego zamówienia.", "Pulpit logistyka");
                return null;
            }
            return lista;
        }

        /// <summary>
        /// Pozostałe operacje na zaznaczonych zamówieniach (menu podręczne drzewa); po każdej lista jest odświeżana.
        /// </summary>
        private void menu_Click(object sender, System.EventArgs e)
        {
            Hashtable lista = zaznaczoneDoOperacji();
            if (lista == null)
            {
                return;
            }
            // All seven menu items share this handler, so the clicked one is found by comparing
            // sender.
            if (sender == mnuZamknij)
            {
                ZW.Zamknij(lista);
            }
            else if (sender == mnuDrukujKarty)
            {
                ZW.DrukujKarty(lista);
            }
            else if (sender == mnuDrukujEtykiety)
            {
                ZW.DrukujEtykiety(lista);
            }
            else if (sender == mnuDrukujKomplet)
            {
                ZW.DrukujKomplet(lista);
            }
            else if (sender == mnuZmienMagazyn)
            {
                string kod = WybierzMagazynForm.WybierzMagazyn();
                // A null code leaves the method before anything changes, and the tree is not
                // refreshed.
                if (kod == null)
                {
                    return;
                }
                // A false result only produces a warning; the tree is still refreshed below.
                if (!ZW.ZamienMagazynZrodlowy(lista, kod))
                {
                    MessageBox.Show("Nie wszystkie pozycje dostały magazyn " + kod + ".", "Zmiana magazynu źródłowego");
                }
            }
            else if (sender == mnuRezerwuj)
            {
                foreach (ZW z in lista.Values)
                {
                    z.rezerwuj();
                }
            }
            else if (sender == mnuUsunRozliczenie)
            {
                foreach (ZW z in lista.Values)
                {
                    ZW.usunRozliczenie(z);
                }
            }
            // Every branch that gets here rebuilds the tree, which also clears all checkmarks.
            odswiez();
        }

        private void operacje_OperacjeClick(object sender, OperacjeClickEventArgs e)
        {
            // Refresh needs no checked orders, so it is handled before the selection check.
            if (e.state == OperacjeState.Odswiez)
            {
                odswiez();
                return;
            }
            Hashtable lista = zaznaczoneDoOperacji();
            if (lista == null)
            {
                return;
            }
            switch (e.state)
            {
                case OperacjeState.MMW:
                    ZW.MM(lista);
                    break;
                // FS and PA both go through ZW.FS and differ only in its second argument.
                case OperacjeState.FS:
                    ZW.FS(lista, false);
                    break;
                case OperacjeState.PA:
                    ZW.FS(lista, true);
                    break;
                case OperacjeState.Rozlicz:
                    ZW.Rozlicz(lista);
                    break;
            }
            // States without a case above still lead to a refresh.
            odswiez();
        }
    }
}
