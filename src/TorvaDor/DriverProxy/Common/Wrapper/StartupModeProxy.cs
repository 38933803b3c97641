namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The mode the sensor starts in. The values cross the native boundary as ints.
/// </summary>
public enum StartupModeProxy {
  SM_Survey = 0,
  SM_Monitoring = 1,
  SM_AutoLevel = 2,
  SM_AutoStart = 3,
  SM_MachineControl = 4,
  SM_RemoteAccess = 5
}

}
