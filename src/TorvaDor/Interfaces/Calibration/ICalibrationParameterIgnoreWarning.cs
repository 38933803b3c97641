namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Whether the calibration goes on despite warnings.
    /// </summary>
    public interface ICalibrationParameterIgnoreWarning : ICalibrationParameter
    {
        bool Ignore { get; set; }
    }
}
