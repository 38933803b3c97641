namespace TorvaDor
{
    /// <summary>
    /// Raised when a value passed to a feature is not valid.
    /// </summary>
    public class InvalidParameterException : SsiException
    {
        public InvalidParameterException(string message)
            : base(message)
        {
        }
    }
}
