using System.IO;

namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// A captured image.
    /// </summary>
    public interface IImageCapture : IImagePropertyCapture
    {
        Stream Stream { get; }
        int Width { get; }
        int Height { get; }
        ImageFormatType Format { get; }
    }
}
