namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The state of the external power. The values cross the native boundary as ints.
/// </summary>
public enum ExternalPowerStateProxy {
  EPS_Unknown = 0,
  EPS_Ok = 1,
  EPS_Critical = 2
}

}
