using System;

namespace TorvaDor
{
    /// <summary>
    /// Raised when the sensor is still busy with another operation.
    /// </summary>
    public class SensorBusyException : SsiException
    {
        public SensorBusyException()
            : this("Sensor is busy.")
        {
        }

        public SensorBusyException(string message)
            : base(message)
        {
        }

        public SensorBusyException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
