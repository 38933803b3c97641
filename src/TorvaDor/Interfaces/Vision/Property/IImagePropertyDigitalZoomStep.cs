namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Digital zoom step of the image.
    /// </summary>
    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
        int ZoomStep { get; }
    }
}
