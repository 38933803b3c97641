using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Collimation error found by a calibration.
    /// </summary>
    public interface ICalibrationResultCollimationError : ICalibrationResult, ICollimationError
    {
    }
}
