using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Autofocus offsets found by a calibration on both faces.
    /// </summary>
    public interface ICalibrationResultAutoFocusOffset : ICalibrationResult
    {
        double OffsetFace1 { get; }
        double OffsetFace2 { get; }
    }
}
