namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// How many hours the calibration stays valid.
    /// </summary>
    public interface ICalibrationParameterValidityPeriod : ICalibrationParameter
    {
        int Hours { get; set; }
    }
}
