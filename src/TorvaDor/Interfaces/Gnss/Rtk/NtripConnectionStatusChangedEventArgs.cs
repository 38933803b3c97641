using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports the progress of an NTRIP connection.
    /// </summary>
    public class NtripConnectionStatusChangedEventArgs : EventArgs
    {
        public NtripConnectionStatusChangedEventArgs(GPRSNtripStartStatus status)
        {
            Status = status;
        }

        public GPRSNtripStartStatus Status { get; private set; }
    }
}
