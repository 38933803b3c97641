using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The base a post-processed baseline is assessed against: its length and the satellite systems the base tracks.
    /// </summary>
    public class PostProcessingBaseInfo
    {
        public PostProcessingBaseInfo()
        {
        }

        public PostProcessingBaseInfo(IEnumerable<SatelliteType> supportedSatelliteTypes, double baselineLength)
        {
            SupportedSatelliteTypes = supportedSatelliteTypes;
            BaselineLength = baselineLength;
        }

        public IEnumerable<SatelliteType> SupportedSatelliteTypes { get; protected set; }
        public double BaselineLength { get; protected set; }
    }
}
