using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Corrections
{
    /// <summary>
    /// Alignment error of the inertial unit against the centering axis, in radians.
    /// </summary>
    public interface IImuCenteringAlignmentError : IInstrumentError, ICalibrationResult
    {
        double Yaw { get; }

        double Pitch { get; }

        double Roll { get; }
    }
}
