namespace TorvaDor.Connection
{
    /// <summary>
    /// How a sensor is reached. Drivers written against different SDK versions use different names
    /// for the same link; those names are aliases of one value.
    /// </summary>
    public enum ConnectionType
    {
        RemoteIpNetwork,
        RemoteIpWifi,
        USBCable,
        BluetoothSocket,
        RadioSpecific,
        RadioBluetoothSocket,
        BuiltInLan,
        Serial,
        HaLow,
        NetSerial,
        NetsatSerial,
        TcpipEmulationMode,
        ComPortEmulationMode,
        GsmCsd,
        CT_INTERNAL_USB,
        CT_INTERNAL_BLUETOOTHSOCKET,
        CT_INTERNAL_SERIAL,
        CT_INTERNAL_SERIALVIAIP,
        CT_INTERNAL_RADIO,
        CT_INTERNAL_RADIOBASE,
        CT_INTERNAL_TCPIP,
        CT_INTERNAL_DEVICESERVER,
        CT_INTERNAL_BLUETOOTHRADIO,
        CT_INTERNAL_BLUETOOTHRADIOBASE,
        CT_INTERNAL_EMPOWER,
        CT_RECEIVER_SERIAL,
        CT_EMPOWER,

        Ethernet = RemoteIpNetwork,
        Ip = RemoteIpNetwork,
        CT_TCPIP = RemoteIpNetwork,
        Wifi = RemoteIpWifi,
        WiFi = RemoteIpWifi,
        CT_WIFI = RemoteIpWifi,
        CT_USB = USBCable,
        Bluetooth = BluetoothSocket,
        CT_BLUETOOTH = BluetoothSocket,
        Radio = RadioSpecific,
        CT_RADIO = RadioSpecific,
        CT_BLUETOOTHRADIO = RadioBluetoothSocket,
        CT_INTERNAL = BuiltInLan,
        CT_SERIAL = Serial
    }
}
