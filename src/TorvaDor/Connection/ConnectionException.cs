namespace TorvaDor.Connection
{
    /// <summary>
    /// Raised when the link to the instrument fails.
    /// </summary>
    public class ConnectionException : SsiException
    {
        public ConnectionException(string message, int errorCode)
            : base(message, errorCode)
        {
        }
    }
}
