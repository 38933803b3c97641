namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Whether logging is active.
    /// </summary>
    public interface ILogState : ILogInfo
    {
        LogActivityState LogActivityState { get; }
    }
}
