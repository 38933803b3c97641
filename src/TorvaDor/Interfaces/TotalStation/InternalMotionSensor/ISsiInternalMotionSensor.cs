using System;

namespace TorvaDor.Interfaces.TotalStation.InternalMotionSensor
{
    /// <summary>
    /// Streams the observations of the internal motion sensor through NewMotionObservations.
    /// </summary>
    public interface ISsiInternalMotionSensor : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        event EventHandler<MotionObservationEventArgs> NewMotionObservations;
        StreamingState StreamingState { get; }
        void StartStreaming();
        void StopStreaming();
        IAsyncResult BeginStartStreaming(AsyncCallback callback, object state);
        IAsyncResult BeginStartStreaming(AsyncCallback callback);
        void EndStartStreaming(IAsyncResult asyncResult);
        IAsyncResult BeginStopStreaming(AsyncCallback callback, object state);
        IAsyncResult BeginStopStreaming(AsyncCallback callback);
        void EndStopStreaming(IAsyncResult asyncResult);
    }
}
