using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// Streams the satellites in view and sets which satellites are tracked.
    /// </summary>
    public interface ISsiSatellites : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        StreamingState CurrentStreamingState { get; }
        event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;
        IEnumerable<SatelliteMaskParameterType> ListSupportedSatelliteMaskParameterTypes();
        bool IsSupported(SatelliteMaskParameterType saelliteMaskParameterType);
        ISatelliteMaskParameter CreateSatelliteMaskParameter(SatelliteMaskParameterType satelliteMaskParameterType);
        IEnumerable<SatelliteType> ListSupportedSatelliteTypes();
        bool IsSupported(SatelliteType satelliteType);
        SatelliteMask GetSatelliteMask();
        IAsyncResult BeginGetSatelliteMask(AsyncCallback callback, object state);
        IAsyncResult BeginGetSatelliteMask(AsyncCallback callback);
        SatelliteMask EndGetSatelliteMask(IAsyncResult asyncResult);
        void SetSatelliteMask(SatelliteMask satelliteMask);
        IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback, object state);
        IAsyncResult BeginSetSatelliteMask(SatelliteMask satelliteMask, AsyncCallback callback);
        void EndSetSatelliteMask(IAsyncResult asyncResult);
        void StartSatelliteStreaming();
        IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback, object state);
        IAsyncResult BeginStartSatelliteStreaming(AsyncCallback callback);
        void EndStartSatelliteStreaming(IAsyncResult asyncResult);
        void StopSatelliteStreaming();
        IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback, object state);
        IAsyncResult BeginStopSatelliteStreaming(AsyncCallback callback);
        void EndStopSatelliteStreaming(IAsyncResult asyncResult);
        void SetSatelliteEnabled(ISatellite satellite, bool enabled);
        IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback, object state);
        IAsyncResult BeginSetSatelliteEnabled(ISatellite satellite, bool enabled, AsyncCallback callback);
        void EndSetSatelliteEnabled(IAsyncResult asyncResult);
        void ResetSatelliteTracking();
        IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback, object state);
        IAsyncResult BeginResetSatelliteTracking(AsyncCallback callback);
        void EndResetSatelliteTracking(IAsyncResult asyncResult);
    }
}
