using System;
using System.Windows.Forms;

namespace PulpitLogistyka
{
    /// <summary>
    /// Klasa pomocnicza tworzy zdarzenie do trzymania informacji o stanie kursora nad kontrolkami
    /// </summary>
    public class HistoriaEventArgs : EventArgs
    {

        /// <summary>
        /// The state travels with the event so one handler type covers all three history changes; a
        /// new member reaches every subscriber.
        /// </summary>
        public enum HistoriaState { Add, Lost, Get };
        public HistoriaState State { get; set; }

        public HistoriaEventArgs(HistoriaState ev)
        {
            State = ev;
        }
    }
    
}
