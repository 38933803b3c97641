namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Seconds logged so far.
    /// </summary>
    public interface ILogTime : ILogInfo
    {
        uint Time { get; }
    }
}
