using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// Sets the inertial navigation mode and streams the data of the receiver's inertial unit.
    /// </summary>
    public interface ISsiInertialNavigation : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        StreamingState StreamingState { get; }
        event EventHandler<ImuStateChangedEventArgs> ImuStateChanged;
        event EventHandler<ImuDataChangedEventArgs> ImuDataChanged;
        MotionSensorState ImuState { get; }
        IEnumerable<InertialNavigationMode> ListSupportedInertialNavigationModes();
        bool IsSupported(InertialNavigationMode mode);
        InertialNavigationMode GetInertialNavigationMode();
        IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback, object state);
        IAsyncResult BeginGetInertialNavigationMode(AsyncCallback callback);
        InertialNavigationMode EndGetInertialNavigationMode(IAsyncResult asyncResult);
        void SetInertialNavigationMode(InertialNavigationMode mode);
        IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback, object state);
        IAsyncResult BeginSetInertialNavigationMode(InertialNavigationMode mode, AsyncCallback callback);
        void EndSetInertialNavigationMode(IAsyncResult asyncResult);
        CalibrationAgeInformation GetCalibrationAgeInformation();
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback callback, object state);
        IAsyncResult BeginGetCalibrationAgeInformation(AsyncCallback callback);
        CalibrationAgeInformation EndGetCalibrationAgeInformation(IAsyncResult asyncResult);
        void SetCalibrationAgeLimit(int calibrationAgeLimit);
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback, object state);
        IAsyncResult BeginSetCalibrationAgeLimit(int calibrationAgeLimit, AsyncCallback callback);
        void EndSetCalibrationAgeLimit(IAsyncResult asyncResult);
        ImuData GetImuData();
        IAsyncResult BeginGetImuData(AsyncCallback callback, object state);
        IAsyncResult BeginGetImuData(AsyncCallback callback);
        ImuData EndGetImuData(IAsyncResult asyncResult);
        void StartStreamingImuData();
        IAsyncResult BeginStartStreamingImuData(AsyncCallback callback, object state);
        IAsyncResult BeginStartStreamingImuData(AsyncCallback callback);
        void EndStartStreamingImuData(IAsyncResult asyncResult);
        void StopStreamingImuData();
        IAsyncResult BeginStopStreamingImuData(AsyncCallback callback, object state);
        IAsyncResult BeginStopStreamingImuData(AsyncCallback callback);
        void EndStopStreamingImuData(IAsyncResult asyncResult);
    }
}
