namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Specifications of the camera sensor.
    /// </summary>
    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
        double PixelSize { get; }
    }
}
