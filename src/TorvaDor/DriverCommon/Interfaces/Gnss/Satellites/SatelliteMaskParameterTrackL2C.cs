/*
 * Exposes one settable L2C tracking flag as a satellite mask parameter whose type is always
 * TrackL2C.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackL2C : ISatelliteMaskParameterTrackL2C
    {
        #region Implementation of ISatelliteMaskParameterTrackL2C
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackL2C; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackL2C { get; set; }
        #endregion
    }
}
