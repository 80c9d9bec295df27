namespace PulpitLogistyka
{
    partial class ZamianaTowaru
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
            this.lblInfo = new System.Windows.Forms.Label();
            this.dgvTowary = new System.Windows.Forms.DataGridView();
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnZamien = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(600, 40);
            // 
            // dgvTowary
            // 
            this.dgvTowary.AllowUserToAddRows = false;
            this.dgvTowary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTowary.MultiSelect = false;
            this.dgvTowary.Name = "dgvTowary";
            this.dgvTowary.ReadOnly = true;
            this.dgvTowary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btnAnuluj);
            this.panelPrzyciski.Controls.Add(this.btnZamien);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(600, 35);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Text = "Anuluj";
            // 
            // btnZamien
            // 
            this.btnZamien.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnZamien.Name = "btnZamien";
            this.btnZamien.Text = "Zamień";
            // 
            // ZamianaTowaru
            // 
            this.AcceptButton = this.btnZamien;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(600, 300);
            this.Controls.Add(this.dgvTowary);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "ZamianaTowaru";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zamiana towaru";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView dgvTowary;
        private System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnZamien;
    }
}
