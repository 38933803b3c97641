/*
 * Exposes one settable SBAS tracking flag as a satellite mask parameter whose type is always
 * TrackSBAS.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackSBAS : ISatelliteMaskParameterTrackSBAS
    {
        #region Implementation of ISatelliteMaskParameterTrackSBAS
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackSBAS; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackSBAS { get; set; }
        #endregion
    }
}
