/*
 * Declares the handler signature for events that carry HistoriaEventArgs.
 */
namespace PulpitLogistyka
{
    public delegate void HistoriaEventHandler(object sender, HistoriaEventArgs e);
}
