namespace TorvaDor
{
    /// <summary>
    /// Raised when the instrument does not support, or does not allow, the requested operation.
    /// </summary>
    public class OperationNotSupportedException : SsiException
    {
        public OperationNotSupportedException(string message)
            : base(message)
        {
        }
    }
}
