namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The charge level of a battery. The values cross the native boundary as ints.
/// </summary>
public enum BatteryStateProxy {
  BS_Unknown = 0,
  BS_Ok = 1,
  BS_Low = 2,
  BS_Critical = 3
}

}
