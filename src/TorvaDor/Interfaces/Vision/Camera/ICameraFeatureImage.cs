using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// Captures still images.
    /// </summary>
    public interface ICameraFeatureImage : ICameraFeature
    {
        ICapture CaptureImage();
        ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters);
        IAsyncResult BeginCaptureImage(AsyncCallback callback, object state);
        IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state);
        ICapture EndCaptureImage(IAsyncResult asyncResult);
    }
}
