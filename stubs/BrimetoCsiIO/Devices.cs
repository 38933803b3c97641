// Stand-in for the device types of the maker's connectivity library (Brimeto.Csi.IO), which can't
// be had here (it is Windows-only): devices found over a link, and the state of a Wi-Fi link.
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Brimeto.Csi.IO
{
    public enum LinkType
    {
        Wifi,
        Bluetooth
    }

    public enum ConnectionState
    {
        Disconnected,
        Connected
    }

    public interface IDevice
    {
        string Name { get; }
    }

    public interface IDeviceProvider<T> where T : IDevice
    {
        Task<IEnumerable<T>> DiscoverAsync();
    }

    public sealed class ConnectionStatus
    {
        public ConnectionStatus(ConnectionState connectionState, IPAddress ipAddress)
        {
            ConnectionState = connectionState;
            IPAddress = ipAddress;
        }

        public ConnectionState ConnectionState { get; }

        /// <summary>
        /// The address of the peer reached over the link.
        /// </summary>
        public IPAddress IPAddress { get; }
    }

    public interface IWifiDevice : IDevice
    {
        ConnectionStatus ConnectionStatus { get; }
    }

    public interface IBluetoothDevice : IDevice
    {
        string Address { get; }

        /// <summary>
        /// Number of the serial port the device is bound to.
        /// </summary>
        int Port { get; }
    }
}
