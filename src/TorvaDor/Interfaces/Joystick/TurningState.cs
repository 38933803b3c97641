namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// State of a joystick turn. The names of the older interface versions stand for the same states.
    /// </summary>
    public enum TurningState
    {
        Stopped,
        Starting,
        Turning,
        Stopping,
        Error,
        Undefined,
        AcquireCancelRequested,
        NotTurning = Stopped,
        Idle = Stopped,
        SsiJstDisconnected = Stopped,
        SsiJstStarting = Starting,
        Running = Turning,
        Busy = Turning,
        SsiJstTurning = Turning,
        SsiJstDisconnecting = Stopping
    }
}
