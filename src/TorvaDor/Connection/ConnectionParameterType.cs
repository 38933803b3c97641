namespace TorvaDor.Connection
{
    /// <summary>
    /// The kinds of connection parameter a sensor creates. Names used for the same parameter by
    /// drivers of different SDK versions are aliases of one value.
    /// </summary>
    public enum ConnectionParameterType
    {
        IPSettings,
        WifiSettings,
        HaLowSettings,
        SerialSettings,
        USBSettings,
        BluetoothSocket,
        RadioCommonSettings,
        PIN,
        PUK,
        SerialNumber,
        DiagnosticSettings,
        AndroidService,
        Name,
        Port,
        BaudRate,
        Parity,
        Timeout,
        BluetoothAddress,

        IpSettings = IPSettings,
        IP4 = IPSettings,
        CPT_TCPIPSettings = IPSettings,
        Wifi = WifiSettings,
        WiFiSettings = WifiSettings,
        CPT_WifiSettings = WifiSettings,
        HaLow = HaLowSettings,
        Serial = SerialSettings,
        CPT_SerialSettings = SerialSettings,
        CPT_USBSettings = USBSettings,
        BluetoothSocketSettings = BluetoothSocket,
        CPT_BluetoothSettings = BluetoothSocket,
        Radio = RadioCommonSettings,
        CPT_RadioSettings = RadioCommonSettings,
        Pin = PIN,
        CPT_PinSettings = PIN,
        Puk = PUK,
        CPT_PukSettings = PUK,
        CPT_SerialNumberSettings = SerialNumber,
        Diagnostic = DiagnosticSettings,
        kDiagnostic = DiagnosticSettings,
        CPT_DiagnosticSettings = DiagnosticSettings
    }
}
