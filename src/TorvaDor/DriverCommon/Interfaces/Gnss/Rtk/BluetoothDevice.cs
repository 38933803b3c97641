using System;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Default implementation of <see cref="IBluetoothDevice"/>.
    /// </summary>
    public class BluetoothDevice : IBluetoothDevice
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BluetoothDevice"/> class.
        /// </summary>
        /// <param name="adress">The adress of the device.</param>
        /// <param name="name">The name of the device.</param>
        public BluetoothDevice(String adress, String name)
        {
            // Neither value is checked, so null or empty name and address are stored as given.
            this.Name = name;
            this.Address = adress;
        }

        ///<inheritdoc/>
        public String Name
        {
            get;
            private set;
        }

        ///<inheritdoc/>
        public String Address
        {
            get;
            private set;
        }
    }
}
