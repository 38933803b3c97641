using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Whether the image is flipped.
    /// </summary>
    public interface IImagePropertyFlip : IImagingProperty
    {
        FlipType FlipType { get; }
    }
}
