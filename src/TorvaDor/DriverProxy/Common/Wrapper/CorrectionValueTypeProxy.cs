namespace TorvaDor.DriverProxy.Common.Wrapper
{
/// <summary>
/// These values cross to native code as ints, so they must keep matching the native enumeration
/// numbers.
/// </summary>
public enum CorrectionValueTypeProxy {
  IT_OpticalCollimation = 0,
  IT_TrunnionAxisError = 1,
  IT_TrackerCollimation = 2,
  IT_GreenHighPowerLaserCollimationError = 3,
  IT_TiltOffset = 4,
  IMUCenteringAlignmentError = 5,
  CVT_CollimationErrorOptical = IT_OpticalCollimation,
  CVT_TrunnionAxisError = IT_TrunnionAxisError,
  CVT_CollimationErrorTracker = IT_TrackerCollimation,
  CVT_GreenHighPowerLaserCollimationError = IT_GreenHighPowerLaserCollimationError,
  CVT_TiltOffset = IT_TiltOffset
}
}
