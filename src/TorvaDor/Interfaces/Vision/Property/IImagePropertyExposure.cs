using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Exposure of the image.
    /// </summary>
    public interface IImagePropertyExposure : IImagingProperty
    {
        IExposure Exposure { get; }
    }
}
