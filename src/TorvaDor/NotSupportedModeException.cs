namespace TorvaDor
{
    /// <summary>
    /// Raised when an operation is not possible in the sensor's current mode.
    /// </summary>
    public class NotSupportedModeException : SsiException
    {
        public NotSupportedModeException(string message)
            : base(message)
        {
        }
    }
}
