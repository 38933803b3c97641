namespace TorvaDor.Interfaces
{
    /// <summary>
    /// State of a stream of values a feature sends on its own.
    /// The names of the older interface versions stand for the same states.
    /// </summary>
    public enum StreamingState
    {
        NotSupported,
        Unknown,
        Disabled,
        Stopped,
        Starting,
        Started,
        Stopping,
        NotStreaming = Stopped,
        Idle = Stopped,
        Inactive = Stopped,
        Closed = Stopped,
        SS_NotStreaming = Stopped,
        Start = Starting,
        RampingUp = Starting,
        SS_Starting = Starting,
        Streaming = Started,
        Run = Started,
        SS_Streaming = Started,
        Stop = Stopping,
        RampingDown = Stopping,
        SS_Stopping = Stopping
    }
}
