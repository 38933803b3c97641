namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Calibration of the magnetometer.
    /// </summary>
    public abstract class MagnetometerCalibration : CalibrationContainer
    {
        /// <summary>
        /// <see cref="CalibrationContainer.Type" />
        /// </summary>
        public override CalibrationType Type { get { return CalibrationType.MagnetometerCalibration; } }

        /// <summary>
        /// Step 1 - Rotate the sensor in all directions
        /// </summary>
        public ICalibrationStepManual Step1Rotate3D { get; protected set; }
    }
}
