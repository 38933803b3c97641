namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The name of the point logged.
    /// </summary>
    public interface ILogPointName : ILogInfo
    {
        string Name { get; }
    }
}
