/*
 * Builds an operations bar with one button per OperacjeState value and reports which one was
 * clicked. Each button stores its state in Tag, and a single shared click handler casts it back
 * and raises OperacjeClick with this control as sender.
 */
using System;
using System.Windows.Forms;


namespace PulpitLogistyka
{
    public delegate void OperacjeEventHandler(object sender, OperacjeClickEventArgs e);

    public enum OperacjeState { Odswiez, MMW, FS, PA, Rozlicz };

    /// <summary>
    /// Pasek operacji: przycisk na każdą wartość OperacjeState; kliknięcie zgłasza OperacjeClick.
    /// </summary>
    public class OperationsUserControl : UserControl
    {
        public event OperacjeEventHandler OperacjeClick;

        public OperationsUserControl()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            foreach (OperacjeState stan in Enum.GetValues(typeof(OperacjeState)))
            {
                Button przycisk = new Button();
                przycisk.Name = "btn" + stan;
                // Only Odswiez gets a label with diacritics; other buttons show the enum name.
                przycisk.Text = stan == OperacjeState.Odswiez ? "Odśwież" : stan.ToString();
                przycisk.Tag = stan;
                przycisk.Click += przycisk_Click;
                panel.Controls.Add(przycisk);
            }
            Controls.Add(panel);
            Height = 34;
        }

        private void przycisk_Click(object sender, EventArgs e)
        {
            // With no subscribers, clicks are silently ignored.
            if (OperacjeClick != null)
            {
                OperacjeClick(this, new OperacjeClickEventArgs((OperacjeState)((Button)sender).Tag));
            }
        }
    }
}
