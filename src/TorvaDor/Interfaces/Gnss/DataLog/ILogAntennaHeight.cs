using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The antenna height logged with.
    /// </summary>
    public interface ILogAntennaHeight : ILogInfo
    {
        AntennaHeightConfiguration HeightConfiguration { get; }
    }
}
