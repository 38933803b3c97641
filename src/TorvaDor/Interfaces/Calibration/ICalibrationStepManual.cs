namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A step the user carries out, then confirms.
    /// </summary>
    public interface ICalibrationStepManual : ICalibrationStep
    {
        ManualAction ManualAction { get; }
    }
}
