using System;

namespace TorvaDor.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// Starts RTX quickly from a known reference position.
    /// </summary>
    public interface ISsiRtxQuickStartBeta : ISsiInterface
    {
        event EventHandler<RtxInitializationStateChangedEventArgs> RtxInitializationStateChanged;
        RtxInitializationState CurrentState { get; }
        void InitRtxReferencePosition(Coordinates coordinates);
        IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback, object state);
        IAsyncResult BeginInitRtxReferencePosition(Coordinates coordinates, AsyncCallback callback);
        void EndInitRtxReferencePosition(IAsyncResult asyncResult);
        void CompleteInitialization();
        IAsyncResult BeginCompleteInitialization(AsyncCallback callback, object state);
        IAsyncResult BeginCompleteInitialization(AsyncCallback callback);
        void EndCompleteInitialization(IAsyncResult asyncResult);
        void CancelInitRtxReferencePosition();
        IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback callback, object state);
        IAsyncResult BeginCancelInitRtxReferencePosition(AsyncCallback callback);
        void EndCancelInitRtxReferencePosition(IAsyncResult asyncResult);
    }
}
