namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of an observation parameter. The values cross the native boundary as ints.
/// </summary>
public enum ObservationParameterTypeProxy {
  Observation_WarningLevel = 0
}

}
