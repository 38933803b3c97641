using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Video;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Highest frame rate of a video.
    /// </summary>
    public interface ICaptureParameterFrameRateMaximum : IVideoCaptureParameter
    {
        IEnumerable<FrameRate> ListSupportedFrameRates();
        bool IsSupported(FrameRate frameRate);
        FrameRate FrameRateMaximum { get; set; }
    }
}
