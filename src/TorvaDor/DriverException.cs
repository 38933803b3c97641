namespace TorvaDor
{
    /// <summary>
    /// Raised by the driver host when it is used in a way it was not set up for.
    /// </summary>
    public class DriverException : SsiException
    {
        public DriverException(string message)
            : base(message)
        {
        }
    }
}
