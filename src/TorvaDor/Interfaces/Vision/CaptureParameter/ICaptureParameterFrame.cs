using System.Collections.Generic;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The frame a panorama covers.
    /// </summary>
    public interface ICaptureParameterFrame : IPanoramicCaptureParameter
    {
        IEnumerable<FrameType> ListAllFrameTypes();
        IFrame CreateFrame(FrameType frameType);
        IFrame Frame { get; set; }
    }
}
