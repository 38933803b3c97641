namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a bridge property. The values cross the native boundary as ints.
/// </summary>
public enum BridgePropertyTypeProxy {
  BPT_Connected = 0,
  BPT_ConnectionType = 1,
  BPT_Firmware = 2,
  BPT_PowerLevel = 3,
  BPT_PowerSource = 4,
  BPT_PowerState = 5,
  BPT_SerialNumber = 6,
  BPT_Version = 7
}

}
