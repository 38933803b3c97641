namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The state of a logging session.
    /// </summary>
    public interface ILogSessionState : ILogInfo
    {
        SessionState SessionState { get; }
    }
}
