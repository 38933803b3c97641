using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports the reference station in use.
    /// </summary>
    public class ReferenceStationUpdateEventArgs : EventArgs
    {
        public ReferenceStationUpdateEventArgs(ReferenceStation referenceStation)
        {
            ReferenceStation = referenceStation;
        }

        public ReferenceStation ReferenceStation { get; private set; }
    }
}
