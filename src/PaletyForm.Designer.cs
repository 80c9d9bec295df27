namespace PulpitLogistyka
{
    partial class PaletyForm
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
            this.dsRozliczPalety1 = new PulpitLogistyka.dsRozliczPalety();
            this.siatka = new System.Windows.Forms.DataGridView();
            this.przyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.przyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // siatka
            // 
            this.siatka.AllowUserToAddRows = false;
            this.siatka.AllowUserToDeleteRows = false;
            this.siatka.DataMember = "Palety";
            this.siatka.DataSource = this.dsRozliczPalety1;
            this.siatka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.siatka.Name = "siatka";
            // 
            // przyciski
            // 
            this.przyciski.Controls.Add(this.btnAnuluj);
            this.przyciski.Controls.Add(this.btnOK);
            this.przyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.przyciski.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.przyciski.Height = 35;
            this.przyciski.Name = "przyciski";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "Rozlicz";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Text = "Anuluj";
            // 
            // PaletyForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.siatka);
            this.Controls.Add(this.przyciski);
            this.Name = "PaletyForm";
            this.Text = "Rozliczenie palet";
            this.Load += new System.EventHandler(this.PaletyForm_Load);
            this.przyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public PulpitLogistyka.dsRozliczPalety dsRozliczPalety1;
        private System.Windows.Forms.DataGridView siatka;
        private System.Windows.Forms.FlowLayoutPanel przyciski;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
