namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The kind of a calibration step. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationStepTypeProxy {
  CST_Automatic = 0,
  CST_Manual = 1,
  CST_Result = 2,
  GREENHIGHPOWER_LASER = 3
}

}
