using System;

namespace TorvaDor.Connection
{
    /// <summary>
    /// Bytes received by a communicator; only the first Length bytes of Bytes are valid, and the
    /// buffer may be reused after the handler returns.
    /// </summary>
    public class MessageReceivedArgs : EventArgs
    {
        public MessageReceivedArgs(byte[] bytes, int length)
        {
            Bytes = bytes;
            Length = length;
        }

        public byte[] Bytes { get; private set; }

        public int Length { get; private set; }
    }
}
