// Stand-in for the device discovery of the maker's connectivity library (Brimeto.Csi.IO), which
// can't be had here (it is Windows-only). It discovers from this machine's own state: a Wi-Fi
// device is a wireless network adapter, connected while it is up with a gateway, whose peer is
// that gateway; a Bluetooth device is a remote device bound to an RFCOMM serial port
// (/sys/class/tty/rfcommN, its name from the BlueZ device store where that can be read). Settings
// add an instrument reached otherwise: CSI_WIFI_PEER (an IPv4 address) a connected Wi-Fi device
// with that peer, CSI_BLUETOOTH_DEVICE ("address,port[,name]") a Bluetooth device on that port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Brimeto.Csi.IO.Win32
{
    public class DeviceManager
    {
        public IDeviceProvider<T> GetDeviceProvider<T>(LinkType linkType) where T : class, IDevice
        {
            switch (linkType)
            {
                case LinkType.Wifi:
                    return (IDeviceProvider<T>)(object)new WifiDeviceProvider();
                case LinkType.Bluetooth:
                    return (IDeviceProvider<T>)(object)new BluetoothDeviceProvider();
                default:
                    throw new ArgumentOutOfRangeException(nameof(linkType));
            }
        }

        private sealed class WifiDeviceProvider : IDeviceProvider<IWifiDevice>
        {
            public Task<IEnumerable<IWifiDevice>> DiscoverAsync()
            {
                return Task.Run(() =>
                {
                    var devices = new List<IWifiDevice>();
                    if (IPAddress.TryParse(Environment.GetEnvironmentVariable("CSI_WIFI_PEER") ?? string.Empty, out var peer))
                    {
                        devices.Add(new WifiDevice("CSI_WIFI_PEER", peer));
                    }

                    devices.AddRange(NetworkInterface.GetAllNetworkInterfaces()
                        .Where(x => x.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        .Select(x => (IWifiDevice)new WifiDevice(x)));
                    return devices.AsEnumerable();
                });
            }
        }

        private sealed class WifiDevice : IWifiDevice
        {
            public WifiDevice(NetworkInterface networkInterface)
            {
                Name = networkInterface.Name;

                var gateway = networkInterface.GetIPProperties().GatewayAddresses
                    .Select(x => x.Address)
                    .FirstOrDefault(x => x.AddressFamily == AddressFamily.InterNetwork);
                var connected = networkInterface.OperationalStatus == OperationalStatus.Up && gateway != null;

                ConnectionStatus = new ConnectionStatus(connected ? ConnectionState.Connected : ConnectionState.Disconnected, gateway);
            }

            public WifiDevice(string name, IPAddress peer)
            {
                Name = name;
                ConnectionStatus = new ConnectionStatus(ConnectionState.Connected, peer);
            }

            public string Name { get; }

            public ConnectionStatus ConnectionStatus { get; }
        }

        private sealed class BluetoothDeviceProvider : IDeviceProvider<IBluetoothDevice>
        {
            private const string TtyFolder = "/sys/class/tty";

            private const string BlueZStore = "/var/lib/bluetooth";

            public Task<IEnumerable<IBluetoothDevice>> DiscoverAsync()
            {
                return Task.Run(() =>
                {
                    var devices = new List<IBluetoothDevice>();
                    var setting = (Environment.GetEnvironmentVariable("CSI_BLUETOOTH_DEVICE") ?? string.Empty).Split(',');
                    if (setting.Length > 1 && int.TryParse(setting[1], out var settingPort))
                    {
                        devices.Add(new BluetoothDevice(setting.Length > 2 ? setting[2] : null, setting[0].Trim().ToUpperInvariant(), settingPort));
                    }

                    if (!Directory.Exists(TtyFolder))
                    {
                        return devices.AsEnumerable();
                    }

                    foreach (var folder in Directory.GetDirectories(TtyFolder, "rfcomm*"))
                    {
                        var addressFile = Path.Combine(folder, "address");
                        if (!int.TryParse(Path.GetFileName(folder).Substring("rfcomm".Length), out var port) || !File.Exists(addressFile))
                        {
                            continue;
                        }

                        var address = File.ReadAllText(addressFile).Trim().ToUpperInvariant();
                        devices.Add(new BluetoothDevice(ReadName(address), address, port));
                    }

                    return devices.AsEnumerable();
                });
            }

            private static string ReadName(string address)
            {
                try
                {
                    foreach (var adapter in Directory.GetDirectories(BlueZStore))
                    {
                        var info = Path.Combine(adapter, address, "info");
                        if (File.Exists(info))
                        {
                            var line = File.ReadAllLines(info).FirstOrDefault(x => x.StartsWith("Name="));
                            if (line != null)
                            {
                                return line.Substring("Name=".Length);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // The store is readable by the system only; the device then has no name.
                }

                return null;
            }
        }

        private sealed class BluetoothDevice : IBluetoothDevice
        {
            public BluetoothDevice(string name, string address, int port)
            {
                Name = name;
                Address = address;
                Port = port;
            }

            public string Name { get; }

            public string Address { get; }

            public int Port { get; }
        }
    }
}
