namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Optical zoom step of the image.
    /// </summary>
    public interface IImagePropertyOpticalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }
}
