namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Id of the camera.
    /// </summary>
    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        int ID { get; }
    }
}
