/*
 * Exposes one settable Glonass tracking flag as a satellite mask parameter whose type is always
 * TrackGlonass.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGlonass : ISatelliteMaskParameterTrackGlonass
    {
        #region Implementation of ISatelliteMaskParameterTrackGlonass
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGlonass; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackGlonass { get; set; }
        #endregion
    }
}
