using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The Bluetooth devices found by a search.
    /// </summary>
    public class BluetoothDeviceListContainer
    {
        public BluetoothDeviceListContainer(IEnumerable<IBluetoothDevice> bluetoothDevices)
        {
            BluetoothDevices = bluetoothDevices;
        }

        public IEnumerable<IBluetoothDevice> BluetoothDevices { get; private set; }
    }
}
