namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Calibration state of the tilt sensor used for tilted measurements.
    /// </summary>
    public enum TiltSensorCalibrationState
    {

    }
}
