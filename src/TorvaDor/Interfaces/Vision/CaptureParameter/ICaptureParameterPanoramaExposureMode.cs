using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Panorama;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// How the exposure is set over the images of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaExposureMode : IPanoramicCaptureParameter
    {
        IEnumerable<PanoramaExposureMode> ListSupportedExposureModes();
        bool IsSupported(PanoramaExposureMode exposureMode);
        PanoramaExposureMode ExposureMode { get; set; }
    }
}
