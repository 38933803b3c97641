/*
 * Exposes one settable BeiDou tracking flag as a satellite mask parameter whose type is always
 * TrackBeiDou.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackBeiDou : ISatelliteMaskParameterTrackBeiDou
    {
        #region Implementation of ISatelliteMaskParameterTrackBeiDou
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackBeiDou; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackBeiDou { get; set; }
        #endregion
    }
}
