namespace PulpitLogistyka
{
    partial class WPForm
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WPForm
            // 
            this.Name = "WPForm";
            this.Text = "Wydanie palet z dokumentem";
            this.ResumeLayout(false);
        }
    }
}
