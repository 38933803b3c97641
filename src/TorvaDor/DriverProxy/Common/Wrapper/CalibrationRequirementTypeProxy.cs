namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a calibration requirement. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationRequirementTypeProxy {
  VerticalAngle = 0,
  SlopeDistance = 1
}

}
