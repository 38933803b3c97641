using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellites of one update.
    /// </summary>
    public interface ISatelliteContainer
    {
        IEnumerable<ISatellite> Satellites { get; }
    }
}
