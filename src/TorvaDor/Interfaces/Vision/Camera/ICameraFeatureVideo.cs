using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Video;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// Streams video; every frame arrives through VideoUpdate.
    /// </summary>
    public interface ICameraFeatureVideo : ICameraFeature
    {
        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;
        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        StreamingState VideoStreamingState { get; }

        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state);
        void EndStartVideo(IAsyncResult asyncResult);

        void StopVideo();
        IAsyncResult BeginStopVideo(AsyncCallback callback, object state);
        void EndStopVideo(IAsyncResult asyncResult);

        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);
        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state);
        void EndChangeVideo(IAsyncResult asyncResult);
    }
}
