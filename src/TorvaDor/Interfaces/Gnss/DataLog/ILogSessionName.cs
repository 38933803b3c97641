namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The name of a logging session.
    /// </summary>
    public interface ILogSessionName : ILogInfo
    {
        string Name { get; }
    }
}
