using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// State of the track light.
    /// </summary>
    public interface ISsiTrackLight : ISsiInterface
    {
        IEnumerable<TrackLightState> ListSupportedTrackLightStates();
        bool IsSupported(TrackLightState state);
        TrackLightState GetTrackLightState();
        void SetTrackLightState(TrackLightState state);
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state);
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback);
        TrackLightState EndGetTrackLightState(IAsyncResult asyncResult);
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state);
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback);
        void EndSetTrackLightState(IAsyncResult asyncResult);
    }
}
