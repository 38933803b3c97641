using System;

namespace TorvaDor
{
    /// <summary>
    /// Base of the exceptions drivers raise; ErrorCode carries the instrument's error number, or 0.
    /// </summary>
    public class SsiException : Exception
    {
        public SsiException()
        {
        }

        public SsiException(string message)
            : base(message)
        {
        }

        public SsiException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public SsiException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public SsiException(string message, int errorCode, Exception inner)
            : base(message, inner)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }
}
