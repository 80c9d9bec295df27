using System.Windows.Forms;


namespace PulpitLogistyka
{
    public delegate void OperacjeEventHandler(object sender, OperacjeClickEventArgs e);

    /// <summary>
    /// Names stand as the operations users can start; order sets the underlying integer values.
    /// </summary>
    public enum OperacjeState { Odswiez, MMW, FS, PA, Rozlicz };

}
