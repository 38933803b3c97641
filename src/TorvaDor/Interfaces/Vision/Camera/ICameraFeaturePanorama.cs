using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Panorama;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// Takes panoramas: a series of images over a frame.
    /// </summary>
    public interface ICameraFeaturePanorama : ICameraFeature
    {
        event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged;
        event EventHandler<PanoramaUpdateEventArgs> PanoramaImage;
        event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate;

        PanoramaState State { get; }

        void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback, object state);
        IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback);
        void EndStartPanorama(IAsyncResult asyncResult);

        void StopPanorama();
        IAsyncResult BeginStopPanorama(AsyncCallback callback, object state);
        IAsyncResult BeginStopPanorama(AsyncCallback callback);
        void EndStopPanorama(IAsyncResult asyncResult);

        IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);
    }
}
