namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Status of the field calibration of the angle sensors.
    /// </summary>
    public enum FieldCalibrationStatus
    {
        Ok,
        AngleSensorError,
        AngleSensorNeedsCalibration,
        AngleSensorNeedsCheck,
        AngleSensorCalibrationLimitsExceeded
    }
}
