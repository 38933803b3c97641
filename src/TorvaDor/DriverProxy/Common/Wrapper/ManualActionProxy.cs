namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A manual action a calibration step asks of the user. The values cross the native boundary as ints.
/// </summary>
public enum ManualActionProxy {
  MA_Rotate = 0,
  MA_Rotate3D = 1,
  MA_MeasureLoop = 2,
  MA_AimToTarget = 3,
  MA_AdjustFocus = 4,
  MA_ChangePosition = 5
}

}
