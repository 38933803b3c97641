namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of an application license. The values cross the native boundary as ints.
/// </summary>
public enum LicenseTypeProxy {
  LT_Unknown = 0,
  LT_Legacy = 1
}

}
