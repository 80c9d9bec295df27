namespace PulpitLogistyka
{
    partial class WMForm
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
            this.cbWM = new System.Windows.Forms.ComboBox();
            this.dgvPozycje = new System.Windows.Forms.DataGridView();
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbWM
            // 
            this.cbWM.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbWM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWM.Name = "cbWM";
            this.cbWM.SelectedIndexChanged += new System.EventHandler(this.cbWM_SelectedIndexChanged);
            // 
            // dgvPozycje
            // 
            this.dgvPozycje.AllowUserToAddRows = false;
            this.dgvPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPozycje.Name = "dgvPozycje";
            this.dgvPozycje.ReadOnly = true;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btnZamknij);
            this.panelPrzyciski.Controls.Add(this.btnDrukuj);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(700, 35);
            // 
            // btnZamknij
            // 
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Text = "Zamknij";
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Text = "Drukuj";
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
            // 
            // WMForm
            // 
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvPozycje);
            this.Controls.Add(this.cbWM);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "WMForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbWM;
        private System.Windows.Forms.DataGridView dgvPozycje;
        private System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnDrukuj;
    }
}
