namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Whether logging is active.
    /// </summary>
    public enum LogActivityState
    {
        Inactive,
        Active
    }
}
