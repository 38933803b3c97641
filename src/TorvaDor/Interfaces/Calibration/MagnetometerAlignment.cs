namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Alignment of the magnetometer.
    /// </summary>
    public abstract class MagnetometerAlignment : CalibrationContainer
    {
        /// <summary>
        /// <see cref="CalibrationContainer.Type" />
        /// </summary>
        public override CalibrationType Type { get { return CalibrationType.MagnetometerAlignment; } }

        /// <summary>
        /// Step 1 - Rotate the sensor
        /// </summary>
        public ICalibrationStepManual Step1Rotate { get; protected set; }
    }
}
