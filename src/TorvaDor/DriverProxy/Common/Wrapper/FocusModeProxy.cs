namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A focus mode. The values cross the native boundary as ints.
/// </summary>
public enum FocusModeProxy {
  FOCUS_MODE_FAST = 0,
  FOCUS_MODE_SLOW = 1,
  FOCUS_MODE_NORMAL = 2,
  FOCUS_MODE_PRECISE = 3,
  FM_Manual = 4,
  FM_Auto = 5,
  FM_EternalManual = 6,
  FM_Unknown = 7,
  INFINITY = 8,
  SINGLE = 9,
  MANUAL = FM_Manual,
  AUTO = FM_Auto
}

}
