namespace TorvaDor.Connection
{
    /// <summary>
    /// Raised when another client already holds the instrument.
    /// </summary>
    public class InstrumentInUseException : ConnectionException
    {
        public InstrumentInUseException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }
}
