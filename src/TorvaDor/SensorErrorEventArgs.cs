using System;

namespace TorvaDor
{
    /// <summary>
    /// Event data for an error the sensor reports on its own, outside any call.
    /// </summary>
    public class SensorErrorEventArgs : EventArgs
    {
        public SensorErrorEventArgs(ISensor sensor, SsiException exception)
        {
            Sensor = sensor;
            Exception = exception;
        }

        public ISensor Sensor { get; private set; }

        public SsiException Exception { get; private set; }
    }
}
