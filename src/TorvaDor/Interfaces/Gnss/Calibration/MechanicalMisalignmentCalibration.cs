using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Gnss.Calibration
{
    /// <summary>
    /// Calibrates the mechanical misalignment of the receiver's motion sensor.
    /// </summary>
    public abstract class MechanicalMisalignmentCalibration : CalibrationContainer
    {
        public override CalibrationType Type { get { return CalibrationTypeGNSS.MechanicalMisalignmentCalibration; } }
    }
}
