using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// Reads the tilt of the sensor and streams its changes.
    /// </summary>
    public interface ISsiTilt : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        event EventHandler<TiltStateChangedEventArgs> TiltStateChanged;

        event EventHandler<TiltChangedEventArgs> TiltChanged;

        StreamingState StreamingState { get; }

        IEnumerable<TiltState> ListSupportedTiltStates();

        bool IsSupported(TiltState tiltState);

        LevelTilt GetTilt();

        IAsyncResult BeginGetTilt(AsyncCallback callback, object state);

        IAsyncResult BeginGetTilt(AsyncCallback callback);

        LevelTilt EndGetTilt(IAsyncResult asyncResult);

        void StartStreamingTiltValues();

        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state);

        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback);

        void EndStartStreamingTiltValues(IAsyncResult asyncResult);

        void StopStreamingTiltValues();

        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state);

        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback);

        void EndStopStreamingTiltValues(IAsyncResult asyncResult);
    }
}
