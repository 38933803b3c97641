/*
 * Wraps a single reported elevation mask value as logging info, tagged with the elevation-mask
 * kind so a container can find it by type.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogElevationMask : ILogElevationMask
    {
        #region members
        private double _elevationMask;

        public double ElevationMask
        {
            get { return this._elevationMask; }
            // Only the constructor sets the value, so each instance stays fixed after creation.
            private set { this._elevationMask = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.ElevationMask;
            }
        }
        #endregion // members

        #region ctors
        public LogElevationMask(double elevationMask)
        {
            ElevationMask = elevationMask;
        }
        #endregion // ctors
    }
}
