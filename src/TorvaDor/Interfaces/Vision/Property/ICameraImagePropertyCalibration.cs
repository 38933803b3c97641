namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Angles of the camera calibration.
    /// </summary>
    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
        double HorizontalAngle { get; }
        double VerticalAngle { get; }
    }
}
