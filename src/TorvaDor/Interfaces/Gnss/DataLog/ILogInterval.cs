namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The logging interval, in seconds.
    /// </summary>
    public interface ILogInterval : ILogInfo
    {
        double Interval { get; }
    }
}
