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
    }
}
