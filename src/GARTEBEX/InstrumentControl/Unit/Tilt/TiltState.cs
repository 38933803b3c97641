namespace GARTEBEX.InstrumentControl.Unit.Tilt
{
    /// <summary>
    /// Sensor condition. Only Ok means the reading is within range and usable without further
    /// action.
    /// </summary>
    public enum TiltState
    {
        /// <summary>
        /// Tilt is OK.
        /// </summary>
        Ok,

        /// <summary>
        /// Tilt is out of range.
        /// </summary>
        OutOfRange,

        /// <summary>
        /// Tilt needs calibration.
        /// </summary>
        NeedsCalibration,

        /// <summary>
        /// Tilt needs to be checked.
        /// </summary>
        NeedsCheck,

        /// <summary>
        /// Tilt state is unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// The tilt sensor is off.
        /// </summary>
        SensorOff,
        /// <summary>
        /// The tilt sensor is overloaded.
        /// </summary>
        Overload,
        /// <summary>
        /// Tilt is out of range and the sensor is off.
        /// </summary>
        OverShootTiltAndSensorOff,
        /// <summary>
        /// Tilt state is in error.
        /// </summary>
        Error,
        Cancel,
    }
}
