namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A step that presents the results of the calibration.
    /// </summary>
    public interface ICalibrationStepResult : ICalibrationStep
    {
        bool HasCalibrationResult(CalibrationResultType type);

        TCalibrationResult GetCalibrationResult<TCalibrationResult>(CalibrationResultType<TCalibrationResult> type) where TCalibrationResult : class, ICalibrationResult;

        ICalibrationResult GetCalibrationResult(CalibrationResultType type);
    }
}
