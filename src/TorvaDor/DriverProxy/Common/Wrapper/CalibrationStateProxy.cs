namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The state of a running calibration. The values cross the native boundary as ints.
/// </summary>
public enum CalibrationStateProxy {
  CS_Idle = 0,
  CS_Prepare = 1,
  CS_Running = 2,
  CS_WaitForConfirm = 3,
  CS_Complete = 4,
  CS_Canceled = 5
}

}
