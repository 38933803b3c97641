using System;

namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// Reports NMEA output of the receiver.
    /// </summary>
    public class NmeaOutputEventArgs : EventArgs
    {
    }
}
