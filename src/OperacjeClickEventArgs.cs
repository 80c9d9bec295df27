using System;
using System.Windows.Forms;

    namespace PulpitLogistyka
    {
/// <summary>
/// Klasa pomocnicza do przekazania stanu kontrolki wywołującej zdarzenie
/// </summary>
        public class OperacjeClickEventArgs : EventArgs
        {
            /// <summary>
            /// A public field, so any handler can overwrite the operation before later subscribers
            /// read it.
            /// </summary>
            public OperacjeState state;

            public OperacjeClickEventArgs(OperacjeState operacja)
            {
                state = operacja;
            }
        }
    }
