namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The charging state of a battery. The values cross the native boundary as ints.
/// </summary>
public enum BatteryChargingStateProxy {
  BCS_NotSupported = 0,
  BCS_NotCharging = 1,
  BCS_Charging = 2
}

}
