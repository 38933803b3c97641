namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Aperture of the image, as focal number.
    /// </summary>
    public interface IImagePropertyAperture : IImagingProperty
    {
        double FocalNumber { get; }
    }
}
