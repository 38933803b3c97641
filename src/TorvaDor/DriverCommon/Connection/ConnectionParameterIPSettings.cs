using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for IP connection.
    /// </summary>
    public class ConnectionParameterIPSettings : IConnectionParameterIPSettings
    {
        /// <summary>
        /// Returns the addres of host.
        /// </summary>
        public virtual string Host
        {
            // No check is made here, so the host may be null or empty until a driver uses it.
            get;
            set;
        }

        /// <summary>
        /// Returns the port number for the connection.
        /// </summary>
        public virtual int Port
        {
            // Port accepts any int, including zero or negatives; this class does not check the
            // range.
            get;
            set;
        }

        /// <summary>
        /// Returns the chosen device communicator.
        /// </summary>
        public virtual ICommunicator Communicator
        {
            // The communicator reference is stored as given and may stay null.
            get;
            set;
        }

        /// <inheritdoc /> 
        public virtual ConnectionParameterType Type => ConnectionParameterType.IPSettings;
    }
}
