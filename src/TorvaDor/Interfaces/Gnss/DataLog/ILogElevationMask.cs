namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The elevation mask logged with.
    /// </summary>
    public interface ILogElevationMask : ILogInfo
    {
        double ElevationMask { get; }
    }
}
