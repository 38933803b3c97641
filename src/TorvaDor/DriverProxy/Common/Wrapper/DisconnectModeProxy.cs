namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// What the sensor does when it is disconnected. The values cross the native boundary as ints.
/// </summary>
public enum DisconnectModeProxy {
  DM_KeepRunning = 0,
  DM_Restart = 1,
  DM_ShutDown = 2,
  DM_RestartCommunication = 3
}

}
