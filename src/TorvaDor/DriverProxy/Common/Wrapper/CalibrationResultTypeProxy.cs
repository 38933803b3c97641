namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a calibration result. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationResultTypeProxy {
  CollimationError = 0,
  TrunnionAxisError = 1,
  GreenHighPowerLaserCollimationError = 2,
  CRT_ImuCenteringAlignmentError = 3
}

}
