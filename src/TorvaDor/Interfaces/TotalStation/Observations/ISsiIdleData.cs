using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Streams the observations of the idle instrument through IdleDataChanged.
    /// </summary>
    public interface ISsiIdleData : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        event EventHandler<IdleDataChangedEventArgs> IdleDataChanged;
        StreamingState CurrentStreamingState { get; }
        void StartStreamingIdleData();
        void StopStreamingIdleData();
        IAsyncResult BeginStartStreamingIdleData(AsyncCallback callback, object state);
        IAsyncResult BeginStartStreamingIdleData(AsyncCallback callback);
        void EndStartStreamingIdleData(IAsyncResult asyncResult);
        IAsyncResult BeginStopStreamingIdleData(AsyncCallback callback, object state);
        IAsyncResult BeginStopStreamingIdleData(AsyncCallback callback);
        void EndStopStreamingIdleData(IAsyncResult asyncResult);
    }
}
