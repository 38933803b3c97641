namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Calibration of the tilt sensor.
    /// </summary>
    public abstract class TiltSensorCalibration : CalibrationContainer
    {
        /// <summary>
        /// <see cref="CalibrationContainer.Type" />
        /// </summary>
        public override CalibrationType Type { get { return CalibrationType.TiltSensorCalibration; } }

        /// <summary>
        /// Step 1
        /// </summary>
        public ICalibrationStepAutomatic Step1Calibrate { get; protected set; }
    }
}
