using System.IO;

namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// A bitmap (BMP, 24 or 32 bits per pixel, uncompressed) shown from a start point.
    /// </summary>
    public interface IDisplayElementBitmap : IDisplayElement
    {
        Point Start { get; set; }

        Stream Bitmap { get; set; }

        int MaxBitmapWidth { get; }

        int MaxBitmapHeight { get; }
    }
}
