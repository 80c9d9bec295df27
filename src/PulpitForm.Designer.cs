namespace PulpitLogistyka
{
    partial class PulpitForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.operacje = new PulpitLogistyka.OperationsUserControl();
            this.lblTytul = new System.Windows.Forms.Label();
            this.drzewo = new System.Windows.Forms.TreeView();
            this.menuZamowienia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuZamknij = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujKarty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujEtykiety = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDrukujKomplet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZmienMagazyn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRezerwuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUsunRozliczenie = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // operacje
            // 
            this.operacje.Dock = System.Windows.Forms.DockStyle.Top;
            this.operacje.Name = "operacje";
            this.operacje.OperacjeClick += new PulpitLogistyka.OperacjeEventHandler(this.operacje_OperacjeClick);
            // 
            // lblTytul
            // 
            this.lblTytul.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.Height = 20;
            // 
            // drzewo
            // 
            this.drzewo.CheckBoxes = true;
            this.drzewo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drzewo.Name = "drzewo";
            this.drzewo.ContextMenuStrip = this.menuZamowienia;
            // 
            // menuZamowienia
            // 
            this.menuZamowienia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuZamknij, this.mnuDrukujKarty, this.mnuDrukujEtykiety, this.mnuDrukujKomplet, this.mnuZmienMagazyn, this.mnuRezerwuj, this.mnuUsunRozliczenie });
            this.menuZamowienia.Name = "menuZamowienia";
            this.mnuZamknij.Name = "mnuZamknij";
            this.mnuZamknij.Text = "Zamknij zamówienia";
            this.mnuZamknij.Click += new System.EventHandler(this.menu_Click);
            this.mnuDrukujKarty.Name = "mnuDrukujKarty";
            this.mnuDrukujKarty.Text = "Drukuj karty produkcyjne";
            this.mnuDrukujKarty.Click += new System.EventHandler(this.menu_Click);
            this.mnuDrukujEtykiety.Name = "mnuDrukujEtykiety";
            this.mnuDrukujEtykiety.Text = "Drukuj etykiety";
            this.mnuDrukujEtykiety.Click += new System.EventHandler(this.menu_Click);
            this.mnuDrukujKomplet.Name = "mnuDrukujKomplet";
            this.mnuDrukujKomplet.Text = "Drukuj karty i etykiety";
            this.mnuDrukujKomplet.Click += new System.EventHandler(this.menu_Click);
            this.mnuZmienMagazyn.Name = "mnuZmienMagazyn";
            this.mnuZmienMagazyn.Text = "Zmień magazyn źródłowy...";
            this.mnuZmienMagazyn.Click += new System.EventHandler(this.menu_Click);
            this.mnuRezerwuj.Name = "mnuRezerwuj";
            this.mnuRezerwuj.Text = "Rezerwuj";
            this.mnuRezerwuj.Click += new System.EventHandler(this.menu_Click);
            this.mnuUsunRozliczenie.Name = "mnuUsunRozliczenie";
            this.mnuUsunRozliczenie.Text = "Usuń rozliczenie";
            this.mnuUsunRozliczenie.Click += new System.EventHandler(this.menu_Click);
            // 
            // PulpitForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.drzewo);
            this.Controls.Add(this.lblTytul);
            this.Controls.Add(this.operacje);
            this.Name = "PulpitForm";
            this.Text = "Pulpit logistyka";
            this.ResumeLayout(false);
        }

        private PulpitLogistyka.OperationsUserControl operacje;
        private System.Windows.Forms.Label lblTytul;
        private System.Windows.Forms.TreeView drzewo;
        private System.Windows.Forms.ContextMenuStrip menuZamowienia;
        private System.Windows.Forms.ToolStripMenuItem mnuZamknij;
        private System.Windows.Forms.ToolStripMenuItem mnuDrukujKarty;
        private System.Windows.Forms.ToolStripMenuItem mnuDrukujEtykiety;
        private System.Windows.Forms.ToolStripMenuItem mnuDrukujKomplet;
        private System.Windows.Forms.ToolStripMenuItem mnuZmienMagazyn;
        private System.Windows.Forms.ToolStripMenuItem mnuRezerwuj;
        private System.Windows.Forms.ToolStripMenuItem mnuUsunRozliczenie;
    }
}
