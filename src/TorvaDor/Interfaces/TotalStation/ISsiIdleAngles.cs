using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Reads the angles of the idle instrument and streams them through IdleAnglesChanged.
    /// </summary>
    public interface ISsiIdleAngles : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;
        StreamingState CurrentStreamingState { get; }
        SphericalAngles GetIdleAngles();
        void StartStreamingIdleAngles();
        void StopStreamingIdleAngles();
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state);
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback);
        SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult);
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback callback, object state);
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback callback);
        void EndStartStreamingIdleAngles(IAsyncResult asyncResult);
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback callback, object state);
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback callback);
        void EndStopStreamingIdleAngles(IAsyncResult asyncResult);
    }
}
