using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Panorama;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Resolution of a panorama.
    /// </summary>
    public interface ICaptureParameterPanoramaResolution : IPanoramicCaptureParameter
    {
        IEnumerable<PanoramaResolution> ListSupportedResolutions();
        bool IsSupported(PanoramaResolution resolution);
        PanoramaResolution Resolution { get; set; }
    }
}
