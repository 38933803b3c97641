namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The warning level of observations. The values cross the native boundary as ints.
/// </summary>
public enum WarningLevelProxy {
  ObservationWarningLevel_Normal = 0,
  ObservationWarningLevel_Low = 1
}

}
