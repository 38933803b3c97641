using System;
using System.Linq;
using Brimeto.Csi.IO;
using Brimeto.Csi.IO.Win32;

namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// A Bluetooth device found on this machine, with the serial port it is bound to, and the
    /// channel and network id of a radio reached through it. Addresses compare without their
    /// separators and case.
    /// </summary>
    public sealed class BluetoothConnectionParameter : IBluetoothRadioConnectionParameter
    {
        private BluetoothConnectionParameter(IBluetoothDevice device)
        {
            DeviceName = device.Name;
            Address = device.Address;
            Port = device.Port;
        }

        public string DeviceName { get; }

        public string Address { get; }

        public int Port { get; }

        public int Channel { get; set; }

        public int NetworkId { get; set; }

        /// <summary>
        /// Throws ArgumentException when no device of that name is found.
        /// </summary>
        public static BluetoothConnectionParameter CreateFromDeviceName(string deviceName)
        {
            return Create(x => x.Name == deviceName, deviceName);
        }

        /// <summary>
        /// Throws ArgumentException when no device with that address is found.
        /// </summary>
        public static BluetoothConnectionParameter CreateFromHardwareAddress(string address)
        {
            return Create(x => Normalize(x.Address) == Normalize(address), address);
        }

        private static BluetoothConnectionParameter Create(Func<IBluetoothDevice, bool> match, string name)
        {
            var device = new DeviceManager().GetDeviceProvider<IBluetoothDevice>(LinkType.Bluetooth)
                .DiscoverAsync().Result
                .FirstOrDefault(match);

            if (device == null)
            {
                throw new ArgumentException(BrimetoInstrumentControl.DeviceNotFound, name);
            }

            return new BluetoothConnectionParameter(device);
        }

        private static string Normalize(string address)
        {
            return address?.Replace(":", string.Empty).Replace("-", string.Empty).ToUpperInvariant();
        }

        public bool Equals(IConnectionParameter other)
        {
            return other is IBluetoothConnectionParameter bluetooth && Normalize(bluetooth.Address) == Normalize(Address);
        }
    }
}
