using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Tracks a moving target and reports its observations through NewTrackingObservations.
    /// </summary>
    public interface ISsiTracking : ISsiInterface
    {
        event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;
        event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;
        TrackingState TrackingState { get; }
        IEnumerable<TrackingMode> ListSupportedTrackingModes();
        bool IsSupported(TrackingMode mode);
        bool IsTargetSupported(ITarget target);
        bool IsTargetSupported(ITarget target, TrackingMode speed);
        void StartTracking();
        void StartTracking(TrackingMode speed);
        void StopTracking();
        IAsyncResult BeginStartTracking(AsyncCallback callback, object state);
        IAsyncResult BeginStartTracking(AsyncCallback callback);
        IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state);
        IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback);
        void EndStartTracking(IAsyncResult asyncResult);
        IAsyncResult BeginStopTracking(AsyncCallback callback, object state);
        IAsyncResult BeginStopTracking(AsyncCallback callback);
        void EndStopTracking(IAsyncResult asyncResult);
    }
}
