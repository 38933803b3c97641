using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Slope distance range a calibration requires.
    /// </summary>
    public interface ICalibrationRequirementSlopeDistance : ICalibrationRequirement
    {
        double SlopeDistanceMin { get; }
        double SlopeDistanceMax { get; }
    }
}
