namespace TorvaDor.Interfaces.Gnss
{
    /// <summary>
    /// State of a receiver's motion sensor (electronic bubble, IMU).
    /// </summary>
    public enum MotionSensorState
    {
        MSS_Ok,
        MSS_NeedsCalibration,
        MSS_CalibrationExpired,
        MSS_SensorError,
        Ok = MSS_Ok
    }
}
