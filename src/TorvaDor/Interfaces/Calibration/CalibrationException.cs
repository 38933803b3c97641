namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Raised when a calibration cannot go on.
    /// </summary>
    public class CalibrationException : SsiException
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationException class.
        /// </summary>
        public CalibrationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CalibrationException class with an error code.
        /// </summary>
        public CalibrationException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }
}
