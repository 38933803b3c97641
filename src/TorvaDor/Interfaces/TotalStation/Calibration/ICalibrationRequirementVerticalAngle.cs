using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Vertical angle range a calibration requires.
    /// </summary>
    public interface ICalibrationRequirementVerticalAngle : ICalibrationRequirement
    {
        double VerticalAngleMin { get; }
        double VerticalAngleMax { get; }
    }
}
