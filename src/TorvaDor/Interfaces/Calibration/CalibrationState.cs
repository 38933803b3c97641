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
        Error,
        Warning,
        OK,
        Calibrated,
        Measured,
        Idle = None,
        Prepare = Scheduled,
        WaitForConfirm = ReadyToStart,
        Complete = Finished,
        Canceled = Cancelled,
        // The SX-Series calibrations' names for what the runner returns: a run cancelled (Aborted,
        // Stopped, the result declined) or finished (the result accepted).
        Aborted = Cancelled, Stopped = Cancelled, NotOverwritten = Cancelled, Overwritten = Finished
    }
}
