namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a Wi-Fi parameter. The values cross the native boundary as ints.
/// </summary>
public enum WifiParameterTypeProxy {
  WPT_SSID = 0,
  WPT_Channel = 1,
  WPT_Restrictions = 2,
  WPT_Encryption = 3
}

}
