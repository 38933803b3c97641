using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports how many bytes of correction data arrived.
    /// </summary>
    public class CorrectionDataReceivedEventArgs : EventArgs
    {
        public CorrectionDataReceivedEventArgs(uint bytes)
        {
            Bytes = bytes;
        }

        public uint Bytes { get; private set; }
    }
}
