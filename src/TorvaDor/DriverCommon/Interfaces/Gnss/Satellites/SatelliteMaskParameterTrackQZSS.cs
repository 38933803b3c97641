/*
 * Exposes one settable QZSS tracking flag as a satellite mask parameter whose type is always
 * TrackQZSS.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackQZSS : ISatelliteMaskParameterTrackQZSS
    {
        #region Implementation of ISatelliteMaskParameterTrackQZSS
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackQZSS; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackQZSS { get; set; }
        #endregion
    }
}
