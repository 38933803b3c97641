/*
 * Exposes one settable L5 tracking flag as a satellite mask parameter whose type is always
 * TrackL5.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackL5 : ISatelliteMaskParameterTrackL5
    {
        #region Implementation of ISatelliteMaskParameterTrackL5
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackL5; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackL5 { get; set; }
        #endregion
    }
}
