/*
 * Base for a two-face camera calibration, reporting CalibrationTypeVision.Camera as its type. It
 * exposes seven steps numbered in their names: aim, measure on face 1, change face, aim again,
 * measure on face 2, result, and apply. Setters are protected, so subclasses create the steps;
 * this class neither runs them nor enforces their order.
 */
using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    public abstract class CameraCalibration: CalibrationContainer
    {
        public override CalibrationType Type { get { return CalibrationTypeVision.Camera; } }

        public ICalibrationStepManual Step1AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step2MeasureOnFace1 { get; protected set; }
        public ICalibrationStepAutomatic Step3ChangeFace { get; protected set; }
        public ICalibrationStepManual Step4AimToTarget { get; protected set; }
        public ICalibrationStepAutomatic Step5MeasureOnFace2 { get; protected set; }
        public ICalibrationStepResult Step6Result { get; protected set; }
        public ICalibrationStepAutomatic Step7ApplyResults { get; protected set; }
    }
}
