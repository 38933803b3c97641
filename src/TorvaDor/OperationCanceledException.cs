namespace TorvaDor
{
    /// <summary>
    /// Raised when an operation ends because it was cancelled.
    /// </summary>
    public class OperationCanceledException : SsiException
    {
        public OperationCanceledException(string message)
            : base(message)
        {
        }
    }
}
