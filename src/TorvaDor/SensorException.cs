using System;

namespace TorvaDor
{
    /// <summary>
    /// Raised when the sensor fails to carry out an operation; the inner exception holds the cause.
    /// </summary>
    public class SensorException : SsiException
    {
        public SensorException(string message)
            : base(message)
        {
        }

        public SensorException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
