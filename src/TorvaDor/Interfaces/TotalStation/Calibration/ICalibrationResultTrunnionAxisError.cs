using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Corrections;

namespace TorvaDor.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Trunnion axis error found by a calibration.
    /// </summary>
    public interface ICalibrationResultTrunnionAxisError : ICalibrationResult, ITrunnionAxisError
    {
    }
}
