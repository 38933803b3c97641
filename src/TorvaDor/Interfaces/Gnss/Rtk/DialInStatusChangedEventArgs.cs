using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports the progress of a GSM dial-in.
    /// </summary>
    public class DialInStatusChangedEventArgs : EventArgs
    {
        public DialInStatusChangedEventArgs(GSMModemDialStatus status)
        {
            Status = status;
        }

        public GSMModemDialStatus Status { get; private set; }
    }
}
