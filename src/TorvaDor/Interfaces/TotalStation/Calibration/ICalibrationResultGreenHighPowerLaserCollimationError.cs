using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Collimation error of the green high power laser found by a calibration.
    /// </summary>
    public interface ICalibrationResultGreenHighPowerLaserCollimationError : ICalibrationResult, ICollimationError
    {
    }
}
