using System;
using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing a parameter used for connecting to a given Device.
    /// </summary>
    public class ConnectionParameterPuk : IConnectionParameterPuk
    {
        /// <summary>
        /// Construct a ConnectionParameterPuk with PUK
        /// </summary>
        public ConnectionParameterPuk()
        {
        }

        /// <summary>
        /// Construct a ConnectionParameterPuk with PUK
        /// </summary>
        public ConnectionParameterPuk(string puk)
            : this()
        {
            // Null and empty are rejected separately so callers get ArgumentNullException or
            // ArgumentException for each case.
            if (puk == null)
            {
                throw new ArgumentNullException(nameof(puk));
            }

            if (puk == string.Empty)
            {
                throw new ArgumentException("PUK must not be an empty string.", nameof(puk));
            }

            // Only this constructor validates; the parameterless one and the public setter can
            // still leave Puk null or empty.
            Puk = puk;
        }

        /// <summary>
        /// Puk to used to connect to the device.
        /// </summary>
        public virtual string Puk
        {
            get; set;
        }

        /// <summary>
        /// Returns the type of this connection parameter
        /// </summary>
        public ConnectionParameterType Type => ConnectionParameterType.PUK;
    }
}
