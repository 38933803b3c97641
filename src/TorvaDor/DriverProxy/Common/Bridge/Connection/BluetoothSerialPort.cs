/*
 * Finds the Bluetooth address and channel behind a COM port number. It queries WMI for Plug and
 * Play entities whose device ID and caption match that port, and returns null when nothing
 * suitable is found.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Bridge.Connection
{
    public static class BluetoothSerialPort
    {
        private const string COM_PORT_QUERY_TEMPLATE = @"SELECT Caption,PNPDeviceID FROM Win32_PnPEntity WHERE PNPDeviceID LIKE 'BTHENUM\\{{00001101-0000-1000-8000-00805F9B34FB}}%' AND Caption LIKE '%(COM{0})'";

        public static string PortToAddress(int port)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                try
                {
                    var organizer = new ManagementObjectSearcher(new SelectQuery(string.Format(COM_PORT_QUERY_TEMPLATE, port)));

                    foreach (ManagementObject device in organizer.Get())
                    {
                        // Takes the text after the last '&' of the device ID and splits it at '_'.
                        // The first piece is the address, and the last piece is the channel. For a
                        // last piece of "C00000005", the leading character is dropped, hex 5 is
                        // parsed, and 6 is placed after the dot.
                        string[] parts = device["PNPDeviceID"].ToString()?.Split('&')?.Last()?.Split('_');
                        if (parts != null)
                        {
                            string addrHex = parts.First();
                            // Only a 12-character address that is not all zeros is accepted.
                            // Otherwise the next entity is tried.
                            if (addrHex != "000000000000")
                            {
                                string chanHex = parts.Last().Substring(1);
                                if (addrHex.Length == 12)
                                {
                                    int chanNo = int.Parse(chanHex, NumberStyles.HexNumber) + 1;
                                    return $"{addrHex}.{chanNo.ToString()}";
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            // Reached on non-Windows platforms, when no entity matches, and after any exception
            // that was swallowed above.
            return null;
        }
    }
}
