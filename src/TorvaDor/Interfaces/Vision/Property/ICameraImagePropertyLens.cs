namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Lens of the camera.
    /// </summary>
    public interface ICameraImagePropertyLens : IImagingProperty
    {
        string LensModel { get; }
        string LensId { get; }
    }
}
