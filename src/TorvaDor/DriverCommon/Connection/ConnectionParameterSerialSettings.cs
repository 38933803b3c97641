using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for Serial connection.
    /// </summary>
    public class ConnectionParameterSerialSettings : IConnectionParameterSerialSettings
    {
        /// <summary>
        /// Returns the port number of the communication interface.
        /// </summary>
        public virtual int Port
        {
            // Port is a plain int with no range check in this class and defaults to zero.
            get; set;
        }

        /// <summary>
        /// Returns the device name.
        /// </summary>
        public virtual string DeviceName
        {
            // DeviceName may be null; nothing here requires it together with Port.
            get;
            set;
        }

        /// <summary>
        /// Returns the chosen device communicator.
        /// </summary>
        public virtual ICommunicator Communicator
        {
            get;
            set;
        }

        /// <inheritdoc /> 
        public ConnectionParameterType Type => ConnectionParameterType.SerialSettings;
    }
}
