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
            odswiez();
        }

        /// <summary>
        /// Odświeża listę zamówień bieżącego centrum według ustawień widoku i buduje drzewo od nowa.
        /// </summary>
        public void odswiez()
        {
            Settings s = Settings.Default;
            int centrum = XLSession.XS.struktura.currentCentrum.GIDNumer;
            bool isZS = !s._WidokZamWewnetrzne;
            ZW.createTytulListy(centrum, s._WidokZamWewnetrzne, true, s._WidokZamLiczDostepnosc, s._WidokZamLiczStan, s._WidokZamWszystkie, s._WidokWysDniWstecz, s._WidokZamDniWprzod, false, s._PokazujZamowieniaZrealizowane, 0);
            ZW.odswiezListeZamowien(centrum, s._WidokZamWewnetrzne, true, s._WidokZamLiczDostepnosc, s._WidokZamLiczStan, s._WidokZamWszystkie, s._WidokWysDniWstecz, s._WidokZamDniWprzod, false, s._PokazujZamowieniaZrealizowane, 0, 0);
            lblTytul.Text = ZW.TytulListy;
            drzewo.BeginUpdate();
            drzewo.Nodes.Clear();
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
            foreach (TreeNode node in drzewo.Nodes)
            {
                if (node.Checked && node is ZW)
                {
                    lista[node.Name] = node;
                }
            }
            return lista;
        }

        private void operacje_OperacjeClick(object sender, OperacjeClickEventArgs e)
        {
            if (e.state == OperacjeState.Odswiez)
            {
                odswiez();
                return;
            }
            Hashtable lista = zaznaczone();
            if (lista.Count == 0)
            {
                MessageBox.Show("Nie zaznaczono żadnego zamówienia.", "Pulpit logistyka");
                return;
            }
            switch (e.state)
            {
                case OperacjeState.MMW:
                    ZW.MM(lista);
                    break;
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
            odswiez();
        }
    }
}
