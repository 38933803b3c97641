namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a subscription. The values cross the native boundary as ints.
/// </summary>
public enum SubscriptionTypeProxy {
  ST_INSTRUMENT = 0,
  xFill = 1,
  RangePointRTX = 2,
  FieldPointRTX = 3,
  ViewPointRTX = 4,
  RTX = 5,
  RTXFast = 6,
  PPP = 7
}

}
