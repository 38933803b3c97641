namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The logging interval, in seconds.
    /// </summary>
    public interface ILogIntervalParameter : ILogParameter
    {
        double Interval { get; set; }
    }
}
