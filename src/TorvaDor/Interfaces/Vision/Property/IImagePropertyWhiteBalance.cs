using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// White balance of the image.
    /// </summary>
    public interface IImagePropertyWhiteBalance : IImagingProperty
    {
        WhiteBalanceType WhiteBalanceType { get; }
    }
}
