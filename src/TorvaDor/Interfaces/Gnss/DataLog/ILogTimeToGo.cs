namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Seconds of logging still needed.
    /// </summary>
    public interface ILogTimeToGo : ILogInfo
    {
        int Time { get; }
    }
}
