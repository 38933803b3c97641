namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// The file the calibration writes its report to.
    /// </summary>
    public interface ICalibrationParameterReportFilePath : ICalibrationParameter
    {
        string ReportFilePath { get; set; }
    }
}
