namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// State of a logging session.
    /// </summary>
    public enum SessionState
    {
        Ready,
        Waiting,
        Active
    }
}
