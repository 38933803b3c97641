using System;

namespace TorvaDor.Interfaces.Diagnostics
{
    /// <summary>
    /// A raw message received from the sensor.
    /// </summary>
    public class RawMessageArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the RawMessageArgs class.
        /// </summary>
        /// <param name="messageCode">The code of the message.</param>
        /// <param name="data">The message data.</param>
        public RawMessageArgs(int messageCode, byte[] data)
        {
            MessageCode = messageCode;
            Data = data;
        }

        /// <summary>
        /// Gets the code of the message.
        /// </summary>
        public int MessageCode { get; private set; }

        /// <summary>
        /// Gets the message data.
        /// </summary>
        public byte[] Data { get; private set; }
    }
}
