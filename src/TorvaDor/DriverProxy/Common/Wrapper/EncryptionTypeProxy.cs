namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The encryption of a Wi-Fi network. The values cross the native boundary as ints.
/// </summary>
public enum EncryptionTypeProxy {
  ET_None = 0,
  ET_Wep = 1,
  ET_Wpa = 2
}

}
