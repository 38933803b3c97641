namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// State of the tilt sensor. OK is the default value.
    /// The names of the older interface versions stand for the same states.
    /// </summary>
    public enum TiltState
    {
        OK,
        Unknown,
        NotLevelled,
        OutOfRange,
        SensorOff,
        Overload,
        OvershootTB,
        NeedsCheck,
        NeedsCalibration,
        VibrationDetected,
        Ok = OK,
        TS_Ok = OK,
        Levelled = OK,
        InCircle = OK,
        OutOfCircle = NotLevelled,
        TS_Unknown = Unknown,
        TS_OutOfRange = OutOfRange,
        OutOfTilt = OutOfRange,
        TS_NeedsCheck = NeedsCheck,
        TS_NeedsCalibration = NeedsCalibration,
        TS_VibrationDetected = VibrationDetected
    }
}
