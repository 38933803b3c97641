using TorvaDor.Interfaces.Gnss.Antenna;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The antenna height to log with.
    /// </summary>
    public interface ILogAntennaHeightParameter : ILogParameter
    {
        AntennaHeightConfiguration HeightConfiguration { get; set; }
    }
}
