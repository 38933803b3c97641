using System;
using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing a parameter used for connecting to a given Device.
    /// </summary>
    public class ConnectionParameterSerialNumber : IConnectionParameterSerialNumber
    {
        /// <summary>
        /// Construct a ConnectionParameterSerialNumber with SerialNumber
        /// </summary>
        public ConnectionParameterSerialNumber()
        {
        }

        /// <summary>
        /// Construct a ConnectionParameterSerialNumber with SerialNumber
        /// </summary>
        public ConnectionParameterSerialNumber(string serialNumber)
            : this()
        {
            // Null and empty are rejected separately so callers get ArgumentNullException or
            // ArgumentException for each case. A whitespace-only serial number still passes.
            if (serialNumber == null)
            {
                throw new ArgumentNullException(nameof(serialNumber));
            }

            if (serialNumber == string.Empty)
            {
                throw new ArgumentException("Serial Number must not be an empty string.", nameof(serialNumber));
            }

            // Only this constructor validates; the parameterless one and the public setter can
            // still leave SerialNumber null or empty.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Serial number to used to connect to the device.
        /// </summary>
        public virtual string SerialNumber
        {
            get; set;
        }

        /// <summary>
        /// Returns the type of this connection parameter
        /// </summary>
        public ConnectionParameterType Type => ConnectionParameterType.SerialNumber;
    }
}
