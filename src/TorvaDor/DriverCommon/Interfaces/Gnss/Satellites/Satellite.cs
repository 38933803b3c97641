/*
 * Holds one satellite's reported state as plain settable values: sky position angles, number and
 * constellation type, enabled and used flags, and four signal-to-noise readings.
 */
using TorvaDor.Interfaces.Gnss.Satellites;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Satellites
{
    public class Satellite : ISatellite
    {
        #region Implementation of ISatellite
        public virtual double Azimuth { get; set; }
        public virtual double Elevation { get; set; }
        public virtual bool Enabled { get; set; }
        public virtual int Number { get; set; }
        public virtual SatelliteType SatelliteType { get; set; }
        public virtual bool Used { get; set; }
        public virtual double SNR1 { get; set; }
        public virtual double SNR2 { get; set; }
        public virtual double SNR5 { get; set; }
        public virtual double SNR2C { get; set; }
        /// <summary>
        /// Stored independently, so nothing here keeps this character in step with SatelliteType.
        /// </summary>
        public virtual char SatelliteTypeChar { get; set; }
        #endregion
    }
}
