using System;
using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// Reads and streams the tilt of the receiver's electronic bubble.
    /// </summary>
    public interface ISsiElectronicBubble : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        StreamingState StreamingState { get; }
        event EventHandler<ElectronicBubbleStateChangedEventArgs> ElectronicBubbleStateChanged;
        MotionSensorState ElectronicBubbleState { get; }
        event EventHandler<TiltValuesChangedEventArgs> TiltValuesChanged;
        TiltValues GetTiltValues();
        IAsyncResult BeginGetTiltValues(AsyncCallback callback, object state);
        IAsyncResult BeginGetTiltValues(AsyncCallback callback);
        TiltValues EndGetTiltValues(IAsyncResult asyncResult);
        void StartStreamingTiltValues();
        void StartStreamingTiltValues(PositionRate tiltRate);
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback, object state);
        IAsyncResult BeginStartStreamingTiltValues(AsyncCallback callback);
        IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback callback, object state);
        IAsyncResult BeginStartStreamingTiltValues(PositionRate tiltRate, AsyncCallback callback);
        void EndStartStreamingTiltValues(IAsyncResult asyncResult);
        void StopStreamingTiltValues();
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback, object state);
        IAsyncResult BeginStopStreamingTiltValues(AsyncCallback callback);
        void EndStopStreamingTiltValues(IAsyncResult asyncResult);
        CalibrationAgeInformation GetCalibrationAgeInformation();
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback callback, object state);
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback callback);
        CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult);
        void SetCalibrationAgeLimit(int calibrationAgeLimit);
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state);
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback);
        void EndSetCalibrationAgeLimit(IAsyncResult asyncResult);
    }
}
