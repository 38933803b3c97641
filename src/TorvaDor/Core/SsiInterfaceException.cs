namespace TorvaDor.Core
{
    /// <summary>
    /// Raised by a feature when the instrument fails while carrying out one of its operations.
    /// </summary>
    public class SsiInterfaceException : SsiException
    {
        public SsiInterfaceException(string message)
            : base(message)
        {
        }
    }
}
