using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Satellites
{
    /// <summary>
    /// The satellite mask: the parameters that decide which satellites are tracked.
    /// </summary>
    public class SatelliteMask
    {
        public SatelliteMask(IEnumerable<ISatelliteMaskParameter> parameters)
        {
            Parameters = parameters;
        }

        public IEnumerable<ISatelliteMaskParameter> Parameters { get; private set; }
    }
}
