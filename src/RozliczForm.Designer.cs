namespace PulpitLogistyka
{
    partial class RozliczForm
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
            this.dgvZW = new System.Windows.Forms.DataGridView();
            this.dgvSurowce = new System.Windows.Forms.DataGridView();
            this.dgvPary = new System.Windows.Forms.DataGridView();
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnParuj = new System.Windows.Forms.Button();
            this.btnUsunSur = new System.Windows.Forms.Button();
            this.btnUsunZW = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.btnRozlicz = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.lblMagazyn = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // dgvZW
            // 
            this.dgvZW.AllowUserToAddRows = false;
            this.dgvZW.AllowUserToDeleteRows = false;
            this.dgvZW.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvZW.Height = 180;
            this.dgvZW.Name = "dgvZW";
            this.dgvZW.ReadOnly = true;
            // 
            // dgvSurowce
            // 
            this.dgvSurowce.AllowUserToAddRows = false;
            this.dgvSurowce.AllowUserToDeleteRows = false;
            this.dgvSurowce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSurowce.Name = "dgvSurowce";
            this.dgvSurowce.ReadOnly = true;
            // 
            // dgvPary
            // 
            this.dgvPary.AllowUserToAddRows = false;
            this.dgvPary.AllowUserToDeleteRows = false;
            this.dgvPary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvPary.Height = 180;
            this.dgvPary.Name = "dgvPary";
            this.dgvPary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPary_CellValueChanged);
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btnParuj);
            this.panelPrzyciski.Controls.Add(this.btnUsunSur);
            this.panelPrzyciski.Controls.Add(this.btnUsunZW);
            this.panelPrzyciski.Controls.Add(this.btnZapisz);
            this.panelPrzyciski.Controls.Add(this.btnRozlicz);
            this.panelPrzyciski.Controls.Add(this.btnZamknij);
            this.panelPrzyciski.Controls.Add(this.lblMagazyn);
            this.panelPrzyciski.Controls.Add(this.cbMagazyn);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.Height = 34;
            this.panelPrzyciski.Name = "panelPrzyciski";
            // 
            // buttons
            // 
            this.btnParuj.Name = "btnParuj";
            this.btnParuj.Text = "Paruj";
            this.btnParuj.Click += new System.EventHandler(this.btnParuj_Click);
            this.btnUsunSur.Name = "btnUsunSur";
            this.btnUsunSur.Text = "Usuń surowiec";
            this.btnUsunSur.Width = 100;
            this.btnUsunSur.Click += new System.EventHandler(this.btnUsunSur_Click);
            this.btnUsunZW.Name = "btnUsunZW";
            this.btnUsunZW.Text = "Usuń zlecenie";
            this.btnUsunZW.Width = 100;
            this.btnUsunZW.Click += new System.EventHandler(this.btnUsunZW_Click);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            this.btnRozlicz.Name = "btnRozlicz";
            this.btnRozlicz.Text = "Rozlicz";
            this.btnRozlicz.Click += new System.EventHandler(this.btnRozlicz_Click);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // lblMagazyn, cbMagazyn
            // 
            this.lblMagazyn.Name = "lblMagazyn";
            this.lblMagazyn.Text = "Magazyn źródłowy:";
            this.lblMagazyn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMagazyn.Width = 120;
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.SelectedIndexChanged += new System.EventHandler(this.cbMagazyn_SelectedIndexChanged);
            // 
            // RozliczForm
            // 
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.dgvSurowce);
            this.Controls.Add(this.dgvPary);
            this.Controls.Add(this.dgvZW);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "RozliczForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvZW;
        private System.Windows.Forms.DataGridView dgvSurowce;
        private System.Windows.Forms.DataGridView dgvPary;
        private System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private System.Windows.Forms.Button btnParuj;
        private System.Windows.Forms.Button btnUsunSur;
        private System.Windows.Forms.Button btnUsunZW;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Button btnRozlicz;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Label lblMagazyn;
        private System.Windows.Forms.ComboBox cbMagazyn;
    }
}
