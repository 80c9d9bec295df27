namespace PulpitLogistyka
{
    partial class ZamianaDostawForm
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
            this.dgvBraki = new System.Windows.Forms.DataGridView();
            this.dgvPobrane = new System.Windows.Forms.DataGridView();
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNie = new System.Windows.Forms.Button();
            this.btnTak = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(700, 40);
            // 
            // dgvBraki
            // 
            this.dgvBraki.AllowUserToAddRows = false;
            this.dgvBraki.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvBraki.Name = "dgvBraki";
            this.dgvBraki.ReadOnly = true;
            this.dgvBraki.Size = new System.Drawing.Size(700, 150);
            // 
            // dgvPobrane
            // 
            this.dgvPobrane.AllowUserToAddRows = false;
            this.dgvPobrane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPobrane.Name = "dgvPobrane";
            this.dgvPobrane.ReadOnly = true;
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.Controls.Add(this.btnOK);
            this.panelPrzyciski.Controls.Add(this.btnNie);
            this.panelPrzyciski.Controls.Add(this.btnTak);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPrzyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.panelPrzyciski.Size = new System.Drawing.Size(700, 35);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            // 
            // btnNie
            // 
            this.btnNie.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNie.Name = "btnNie";
            this.btnNie.Text = "Nie";
            // 
            // btnTak
            // 
            this.btnTak.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnTak.Name = "btnTak";
            this.btnTak.Text = "Tak";
            // 
            // ZamianaDostawForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.dgvPobrane);
            this.Controls.Add(this.dgvBraki);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "ZamianaDostawForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView dgvBraki;
        private System.Windows.Forms.DataGridView dgvPobrane;
        private System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNie;
        private System.Windows.Forms.Button btnTak;
    }
}
