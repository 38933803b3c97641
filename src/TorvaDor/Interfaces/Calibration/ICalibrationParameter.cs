namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A parameter a calibration runs with.
    /// </summary>
    public interface ICalibrationParameter
    {
        CalibrationParameterType Type { get; }
    }
}
