using System;

namespace TorvaDor.Interfaces.Vision.Property
{
    /// <summary>
    /// Date of the last camera calibration.
    /// </summary>
    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
        DateTime CalibrationDate { get; }
    }
}
