using TorvaDor.Interfaces.Calibration;

namespace TorvaDor.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Resets the camera calibration in one automatic step.
    /// </summary>
    public abstract class CameraCalibrationReset : CalibrationContainer
    {
        /// <summary>
        /// Links this container to the reset calibration key.
        /// </summary>
        public override CalibrationType Type { get { return CalibrationTypeVision.CameraReset; } }

        public ICalibrationStepAutomatic Step1ResetCalibration { get; protected set; }
    }
}
