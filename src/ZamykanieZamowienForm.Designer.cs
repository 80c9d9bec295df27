namespace PulpitLogistyka
{
    partial class ZamykanieZamowienForm
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZamykanieZamowienForm
            // 
            this.Name = "ZamykanieZamowienForm";
            this.Text = "Palety przy zamknięciu zamówienia";
            this.ResumeLayout(false);
        }
    }
}
