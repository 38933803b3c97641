using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// A feature of a camera and the capture parameters it accepts.
    /// </summary>
    public interface ICameraFeature
    {
        CameraFeatureType FeatureType { get; }

        bool IsSupported(CaptureParameterType captureParameterType);
        ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }
}
