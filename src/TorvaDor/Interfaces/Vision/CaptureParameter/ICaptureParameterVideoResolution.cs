using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Resolution of a video.
    /// </summary>
    public interface ICaptureParameterVideoResolution : IVideoCaptureParameter
    {
        IEnumerable<Resolution> ListSupportedResolutions();
        bool IsSupported(Resolution videoResolution);
        Resolution Resolution { get; set; }
    }
}
