namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a calibration. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationTypeProxy {
  CT_None = 0,
  CT_TiltSensorCalibration = 1,
  CT_MagnetometerCalibration = 2,
  CT_MagnetometerAllignment = 3,
  AUTOLOCK_AUTOMATIC = 4,
  AUTOLOCK = 5,
  AUTOLOCK_CALIBRATION_RESET = 6,
  AUTOFOCUS_CALIBRATION = 7,
  CAMERA_CALIBRATION_AUTOMATIC = 8,
  CAMERA_CALIBRATION_RESET = 9,
  LASER_CALIBRATION = 10,
  LASERFOCUS_CALIBRATION = 11,
  COLLIMATION_ERROR = 12,
  TRUNNIONAXIS_ERROR = 13,
  COLLIMATION_AND_TRUNNIONAXIS_ERROR = 14,
  TILT_COMPENSATOR = 15,
  GREENHIGHPOWER_LASER = 16,
  FIELD_CALIBRATION_AUTOMATIC = 17,
  SYSTEM_DIAGNOSTIC_REPORT = 18,
  CALIBRATION_REPORT = 19,
  mechanicalMisalignmentCalibration = 20,
  mechanicalMisalignmentCalibrationReset = 21,
  biasCalibration = 22
}

}
