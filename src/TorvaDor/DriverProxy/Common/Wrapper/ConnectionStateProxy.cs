namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The state of the connection to the sensor. The values cross the native boundary as ints.
/// </summary>
public enum ConnectionStateProxy {
  CS_Disconnected = 0,
  CS_Connecting = 1,
  CS_Connected = 2,
  CS_Disconnecting = 3,
  CS_ConnectedLinkDown = 4,
  CS_Standby = 5,
  CS_SilentDisconnected = 6,
  CS_Error = 7,
  CS_ConnectionFailed = 8
}

}
