namespace TorvaDor.Interfaces.Vision.Image
{
    /// <summary>
    /// Exposure of a capture.
    /// </summary>
    public interface IExposure
    {
        ExposureType ExposureType { get; }
    }
}
