namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Free memory for logging, in bytes.
    /// </summary>
    public interface IAvailableMemory : ILogInfo
    {
        ulong Bytes { get; }
    }
}
