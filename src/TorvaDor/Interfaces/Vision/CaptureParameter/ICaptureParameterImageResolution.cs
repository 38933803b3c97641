using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Resolution of captured images, also of the images of a panorama.
    /// </summary>
    public interface ICaptureParameterImageResolution : IImageCaptureParameter, IPanoramicCaptureParameter
    {
        IEnumerable<Resolution> ListSupportedResolutions();
        bool IsSupported(Resolution imageResolution);
        Resolution Resolution { get; set; }
    }
}
