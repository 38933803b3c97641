namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Number of static epochs logged.
    /// </summary>
    public interface ILogStaticEpochs : ILogInfo
    {
        uint Epochs { get; }
    }
}
