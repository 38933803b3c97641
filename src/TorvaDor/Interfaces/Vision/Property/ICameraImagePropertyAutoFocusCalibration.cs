namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Offsets of the auto focus calibration on both faces.
    /// </summary>
    public interface ICameraImagePropertyAutoFocusCalibration : IImagingProperty
    {
        double OffsetFace1 { get; }
        double OffsetFace2 { get; }
    }
}
