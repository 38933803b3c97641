namespace TorvaDor
{
    /// <summary>
    /// Raised when the instrument did not finish an operation in time.
    /// </summary>
    public class OperationTimeoutException : SsiException
    {
        public OperationTimeoutException(string message)
            : base(message)
        {
        }
    }
}
