using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Format of a captured image.
    /// </summary>
    public interface ICaptureParameterImageFormat : IImageCaptureParameter
    {
        IEnumerable<ImageFormatType> ListSupportedImageFormatTypes();
        bool IsSupported(ImageFormatType imageFormatType);
        IImageFormat CreateImageFormat(ImageFormatType type);
        IImageFormat ImageFormat { get; set; }
    }
}
