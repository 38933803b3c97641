namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// State of a calibration step. The names of the older interface versions stand for the same states.
    /// </summary>
    public enum CalibrationState
    {
        None,
        Scheduled,
        ReadyToStart,
        Running,
        Finished,
        Cancelled,
        Aborted,
        Error,
        Warning,
        OK,
        Calibrated,
        Measured,
        Stopped,
        Overwritten,
        NotOverwritten,
        Idle = None,
        Prepare = Scheduled,
        WaitForConfirm = ReadyToStart,
        Complete = Finished,
        Canceled = Cancelled
    }
}
