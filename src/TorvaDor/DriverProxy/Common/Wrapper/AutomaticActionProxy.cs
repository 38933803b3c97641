namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// An automatic action a calibration step carries out. The values cross the native boundary as ints.
/// </summary>
public enum AutomaticActionProxy {
  AA_ChangeFace = 0,
  AA_Measure = 1,
  AA_AimToTarget = 2,
  AA_CalibrateTilt = 3,
  AA_Initiate = 4,
  AA_ApplyResult = 5
}

}
