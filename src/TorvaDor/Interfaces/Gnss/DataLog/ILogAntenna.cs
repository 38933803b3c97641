using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The antenna logged with.
    /// </summary>
    public interface ILogAntenna : ILogInfo
    {
        IAntenna Antenna { get; }
    }
}
