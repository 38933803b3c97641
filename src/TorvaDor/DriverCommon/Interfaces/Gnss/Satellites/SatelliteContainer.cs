using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteContainer : ISatelliteContainer
    {
        /// <summary>
        /// Keeps insertion order and allows duplicates; nothing here checks for null or repeated
        /// satellite numbers.
        /// </summary>
        private readonly List<ISatellite> _satellites = new List<ISatellite>();

        /// <summary>
        /// Add satellite to the satellite collection
        /// </summary>
        /// <param name="satellite">Proprietary satellite information</param>
        public void Add(ISatellite satellite)
        {
            _satellites.Add(satellite);
        }

        /// <summary>
        /// Gets all the satellite objects
        /// </summary>
        public System.Collections.Generic.IEnumerable<ISatellite> Satellites
        {
            // Exposes the live list, so items added later show up in an enumeration already handed
            // out.
            get { return _satellites; }
        }
    }
}
