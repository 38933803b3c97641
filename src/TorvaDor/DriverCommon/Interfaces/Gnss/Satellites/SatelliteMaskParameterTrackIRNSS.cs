/*
 * Exposes one settable IRNSS tracking flag as a satellite mask parameter whose type is always
 * TrackIRNSS.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class SatelliteMaskParameterTrackIRNSS : ISatelliteMaskParameterTrackIRNSS
    {
        #region Implementation of ISatelliteMaskParameterTrackIRNSS
        public SatelliteMaskParameterType Type
        {
            get { return SatelliteMaskParameterType.TrackIRNSS; }
        }

        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public virtual bool TrackIRNSS { get; set; }
        #endregion
    }
}
