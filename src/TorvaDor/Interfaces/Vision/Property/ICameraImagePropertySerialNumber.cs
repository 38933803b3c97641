namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Serial number of the camera.
    /// </summary>
    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
        string SerialNumber { get; }
    }
}
