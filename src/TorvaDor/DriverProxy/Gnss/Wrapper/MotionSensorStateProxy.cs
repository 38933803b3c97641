namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum MotionSensorStateProxy
    {
        MSS_Ok,
        MSS_NeedsCalibration,
        MSS_CalibrationExpired,
        MSS_SensorError
    }
}
