namespace TorvaDor.Connection
{
    /// <summary>
    /// Raised when Connect is called on a sensor that is already connected.
    /// </summary>
    public class AlreadyConnectedException : ConnectionException
    {
        public AlreadyConnectedException(string message)
            : base(message, 0)
        {
        }
    }
}
