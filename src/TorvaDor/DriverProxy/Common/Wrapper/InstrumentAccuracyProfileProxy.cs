namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// An accuracy profile of the instrument. The values cross the native boundary as ints.
/// </summary>
public enum InstrumentAccuracyProfileProxy {
  IAP_Default = 0,
  IAP_Prism = 1,
  IAP_PrismTracking = 2,
  IAP_DirectReflex = 3,
  IAP_DirectReflexTracking = 4
}

}
