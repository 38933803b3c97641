using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing a parameter used for connecting to a given Device.
    /// </summary>
    public class ConnectionParameterPin : IConnectionParameterPin
    {
        /// <summary>
        /// Construct a ConnectionParameterPin with PIN
        /// </summary>
        public ConnectionParameterPin()
        {
        }

        /// <summary>
        /// Construct a ConnectionParameterPin with PIN
        /// </summary>
        public ConnectionParameterPin(string pin)
            : this()
        {
            // Null and empty are rejected separately so callers get ArgumentNullException or
            // ArgumentException for each case.
            if (pin == null)
            {
                throw new System.ArgumentNullException(nameof(pin));
            }

            if (pin == string.Empty)
            {
                throw new System.ArgumentException("PIN must not be an empty string.", nameof(pin));
            }

            // Only this constructor validates; the parameterless one and the public setter can
            // still leave Pin null or empty.
            Pin = pin;
        }

        /// <summary>
        /// PIN to used to connect to the device.
        /// </summary>
        public virtual string Pin
        {
            get; set;
        }

        /// <summary>
        /// Returns the type of this connection parameter
        /// </summary>
        public ConnectionParameterType Type => ConnectionParameterType.PIN;
    }
}
