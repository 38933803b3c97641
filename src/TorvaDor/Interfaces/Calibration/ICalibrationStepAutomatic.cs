namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A step the sensor carries out by itself.
    /// </summary>
    public interface ICalibrationStepAutomatic : ICalibrationStep
    {
        AutomaticAction AutomaticAction { get; }
    }
}
