using System;
using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Streams positions measured with a tilted pole.
    /// </summary>
    public interface ISsiTiltedMeasurementBeta : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        StreamingState CurrentStreamingState { get; }
        event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;
        TiltSensorCalibrationState GetTiltSensorCalibrationState();
        void StartPositioning();
        IAsyncResult BeginStartPositioning(AsyncCallback callback, object state);
        IAsyncResult BeginStartPositioning(AsyncCallback callback);
        void EndStartPositioning(IAsyncResult asyncResult);
        void StopPositioning();
        IAsyncResult BeginStopPositioning(AsyncCallback callback, object state);
        IAsyncResult BeginStopPositioning(AsyncCallback callback);
        void EndStopPositioning(IAsyncResult asyncResult);
    }
}
