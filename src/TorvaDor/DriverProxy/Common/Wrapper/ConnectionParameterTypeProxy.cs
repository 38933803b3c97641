namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a connection parameter. The values cross the native boundary as ints.
/// </summary>
public enum ConnectionParameterTypeProxy {
  CPT_TCPIPSettings = 0,
  CPT_SerialSettings = 1,
  CPT_BluetoothSettings = 2,
  CPT_USBSettings = 3,
  CPT_RadioSettings = 4,
  CPT_WifiSettings = 5,
  CPT_PinSettings = 6,
  CPT_PukSettings = 7,
  CPT_SerialNumberSettings = 8,
  CPT_DiagnosticSettings = 9
}

}
