namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The state of a data stream. The values cross the native boundary as ints.
/// </summary>
public enum StreamingStateProxy {
  SS_NotStreaming = 0,
  SS_Streaming = 1,
  SS_Stopping = 2,
  SS_Starting = 3
}

}
