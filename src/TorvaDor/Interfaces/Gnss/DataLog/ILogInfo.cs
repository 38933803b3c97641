namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// One item of information reported by a logging session.
    /// </summary>
    public interface ILogInfo
    {
        LoggingInfoType LoggingInfoType { get; }
    }
}
