namespace PulpitLogistyka
{
    partial class WybierzDostaweForm
    {
        private void InitializeComponent()
        {
            this.dsDostawy1 = new PulpitLogistyka.dsDostawy();
            this.siatka = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // siatka
            // 
            this.siatka.AllowUserToAddRows = false;
            this.siatka.AllowUserToDeleteRows = false;
            this.siatka.DataMember = "Dostawy";
            this.siatka.DataSource = this.dsDostawy1;
            this.siatka.Location = new System.Drawing.Point(8, 8);
            this.siatka.Name = "siatka";
            this.siatka.ReadOnly = true;
            this.siatka.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.siatka.Size = new System.Drawing.Size(584, 250);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(436, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(517, 266);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Text = "Anuluj";
            // 
            // WybierzDostaweForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(600, 298);
            this.Controls.Add(this.siatka);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.Name = "WybierzDostaweForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybierz dostawę do rezerwacji";
            this.ResumeLayout(false);
        }

        private PulpitLogistyka.dsDostawy dsDostawy1;
        private System.Windows.Forms.DataGridView siatka;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
    }
}
