namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// A result kind that also names the result interface handed out for it.
    /// </summary>
    public class CalibrationResultType<TCalibrationResult> : CalibrationResultType where TCalibrationResult : ICalibrationResult
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationResultType class.
        /// </summary>
        /// <param name="name">The name of the result kind.</param>
        public CalibrationResultType(string name)
            : base(name)
        {
        }
    }
}
