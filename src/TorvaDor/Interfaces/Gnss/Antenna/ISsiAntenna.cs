using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Antenna
{
    /// <summary>
    /// Reads and sets the receiver's antennas.
    /// </summary>
    public interface ISsiAntenna : ISsiInterface
    {
        IEnumerable<AntennaType> ListSupportedAntennaTypes();
        bool IsSupported(AntennaType type);
        IAntenna GetAntenna(AntennaType type);
        IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback callback, object state);
        IAsyncResult BeginGetAntenna(AntennaType type, AsyncCallback callback);
        IAntenna EndGetAntenna(IAsyncResult asyncResult);
        void SetAntenna(IAntenna antenna);
        IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback callback, object state);
        IAsyncResult BeginSetAntenna(IAntenna antenna, AsyncCallback callback);
        void EndSetAntenna(IAsyncResult asyncResult);
    }
}
