using System;

namespace TorvaDor.Connection
{
    /// <summary>
    /// Event data for a new connection state; Sensor is null when a communicator raises it.
    /// </summary>
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ISensor sensor, ConnectionState connectionState)
        {
            Sensor = sensor;
            ConnectionState = connectionState;
        }

        public ISensor Sensor { get; private set; }

        public ConnectionState ConnectionState { get; private set; }
    }
}
