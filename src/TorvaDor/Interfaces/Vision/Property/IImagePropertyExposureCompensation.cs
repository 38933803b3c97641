namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Exposure compensation of the image.
    /// </summary>
    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
        double ExposureValue { get; }
    }
}
