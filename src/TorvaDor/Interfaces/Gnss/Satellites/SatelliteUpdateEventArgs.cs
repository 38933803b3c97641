using System;

namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Carries the satellites of one update.
    /// </summary>
    public class SatelliteUpdateEventArgs : EventArgs
    {
        public SatelliteUpdateEventArgs(ISatelliteContainer satelliteContainer)
        {
            SatelliteContainer = satelliteContainer;
        }

        public ISatelliteContainer SatelliteContainer { get; private set; }
    }
}
