using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for USB connection.
    /// </summary>
    public class ConnectionParameterUSBSettings : IConnectionParameterUSBSettings
    {
        /// <summary>
        /// Returns the USB vendor ID of the USB device.
        /// </summary>
        public virtual int VendorId
        {
            // IDs are stored as int with no range check, so values outside 16 bits are not
            // rejected here.
            get;
            set;
        }

        /// <summary>
        /// Returns the USB product ID of the USB device.
        /// </summary>
        public virtual int ProductId
        {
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
        public ConnectionParameterType Type => ConnectionParameterType.USBSettings;
    }
}
