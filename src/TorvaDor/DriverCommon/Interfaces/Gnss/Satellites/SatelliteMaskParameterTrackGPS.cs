/*
 * Exposes one settable GPS tracking flag as a satellite mask parameter whose type is always
 * TrackGPS.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGPS : ISatelliteMaskParameterTrackGPS
    {
        #region Implementation of ISatelliteMaskParameterTrackGPS
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGPS; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackGPS { get; set; }
        #endregion
    }
}
