namespace TorvaDor.Connection
{
    /// <summary>
    /// Raised when the instrument refuses the connection because a PIN or PUK is required or was
    /// wrong.
    /// </summary>
    public class AuthorizationException : ConnectionException
    {
        public AuthorizationException(string message, int errorCode, bool isPinRequired, bool isPinWrong, bool isPukRequired, bool isPukWrong)
            : base(message, errorCode)
        {
            IsPinRequired = isPinRequired;
            IsPinWrong = isPinWrong;
            IsPukRequired = isPukRequired;
            IsPukWrong = isPukWrong;
        }

        public AuthorizationException(string message, int errorCode, int retriesLeft, bool isPinRequired, bool isPinWrong, bool isPukRequired, bool isPukWrong)
            : this(message, errorCode, isPinRequired, isPinWrong, isPukRequired, isPukWrong)
        {
            RetriesLeft = retriesLeft;
        }

        public int RetriesLeft { get; private set; }

        public bool IsPinRequired { get; private set; }

        public bool IsPinWrong { get; private set; }

        public bool IsPukRequired { get; private set; }

        public bool IsPukWrong { get; private set; }
    }
}
