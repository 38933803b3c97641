namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// How long to log, in seconds.
    /// </summary>
    public interface ILogDurationParameter : ILogParameter
    {
        uint Duration { get; set; }
    }
}
