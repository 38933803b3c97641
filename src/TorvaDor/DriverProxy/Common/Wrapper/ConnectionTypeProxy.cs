namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a connection to the sensor. The values cross the native boundary as ints.
/// </summary>
public enum ConnectionTypeProxy {
  CT_TCPIP = 0,
  CT_WIFI = 1,
  CT_USB = 2,
  CT_BLUETOOTH = 3,
  CT_RADIO = 4,
  CT_BLUETOOTHRADIO = 5,
  CT_INTERNAL = 6,
  CT_SERIAL = 7,
  CT_ONBOARD_SERIAL = 8,
  CT_EMPOWER = 9,
  CT_INTERNAL_USB = 10,
  CT_INTERNAL_BLUETOOTHSOCKET = 11,
  CT_INTERNAL_SERIAL = 12,
  CT_INTERNAL_SERIALVIAIP = 13,
  CT_INTERNAL_RADIO = 14,
  CT_INTERNAL_RADIOBASE = 15,
  CT_INTERNAL_TCPIP = 16,
  CT_INTERNAL_DEVICESERVER = 17,
  CT_INTERNAL_BLUETOOTHRADIO = 18,
  CT_INTERNAL_BLUETOOTHRADIOBASE = 19,
  CT_INTERNAL_EMPOWER = 20
}

}
