namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// State of the servo. The names of the older interface versions stand for the same states.
    /// </summary>
    public enum TurnToState
    {
        Idle,
        Active,
        Stopped = Idle,
        NotTurning = Idle,
        Completed = Idle,
        SsiSvtIdle = Idle,
        Turning = Active,
        SsiSvtTurning = Active
    }
}
