namespace TorvaDor
{
    /// <summary>
    /// Raised when a feature is used while the sensor is not connected.
    /// </summary>
    public class NotConnectedException : SsiException
    {
        public NotConnectedException()
            : this("Sensor is not connected.")
        {
        }

        public NotConnectedException(string message)
            : base(message)
        {
        }
    }
}
