namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Kinds of calibration steps.
    /// </summary>
    public enum CalibrationStepType
    {
        Automatic,
        Manual,
        Result
    }
}
