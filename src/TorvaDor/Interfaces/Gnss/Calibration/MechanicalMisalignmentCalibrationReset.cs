using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Gnss.Calibration
{
    /// <summary>
    /// Resets the mechanical misalignment calibration.
    /// </summary>
    public abstract class MechanicalMisalignmentCalibrationReset : CalibrationContainer
    {
        public override CalibrationType Type { get { return CalibrationTypeGNSS.MechanicalMisalignmentCalibrationReset; } }
    }
}
