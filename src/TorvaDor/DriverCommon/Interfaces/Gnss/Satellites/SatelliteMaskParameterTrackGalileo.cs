/*
 * Exposes one settable Galileo tracking flag as a satellite mask parameter whose type is always
 * TrackGalileo.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackGalileo : ISatelliteMaskParameterTrackGalileo
    {
        #region Implementation of ISatelliteMaskParameterTrackGalileo
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackGalileo; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackGalileo { get; set; }
        #endregion
    }
}
