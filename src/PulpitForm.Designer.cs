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
            this.operacje = new PulpitLogistyka.OperationsUserControl();
            this.lblTytul = new System.Windows.Forms.Label();
            this.drzewo = new System.Windows.Forms.TreeView();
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
    }
}
