namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a power source. The values cross the native boundary as ints.
/// </summary>
public enum PowerSourceTypeProxy {
  PST_InternalBattery = 0,
  PST_RadioBattery = 1,
  PST_ExternalPower = 2
}

}
