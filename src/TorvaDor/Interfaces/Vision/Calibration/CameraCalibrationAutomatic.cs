/*
 * Base for a single-face automatic camera calibration reporting
 * CalibrationTypeVision.CameraAutomatic. Subclasses assign its four steps: aim, measure, result
 * and apply results.
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    public abstract class CameraCalibrationAutomatic : CalibrationContainer
    {
        public override CalibrationType Type { get { return CalibrationTypeVision.CameraAutomatic; } }

        public ICalibrationStepManual Step1AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step2Measure { get; protected set; }
        public ICalibrationStepResult Step3Result { get; protected set; }
        public ICalibrationStepAutomatic Step4ApplyResults { get; protected set; }
    }
}
