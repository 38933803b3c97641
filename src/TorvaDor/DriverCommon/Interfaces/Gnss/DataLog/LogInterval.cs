/*
 * Wraps one reported epoch interval as a read-only logging info value, tagged with the
 * EpochInterval kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogInterval : ILogInterval
    {
        #region members
        private double _interval;

        public double Interval
        {
            get { return this._interval; }
            // Set only from the constructor, and the double is stored without any range check.
            private set { this._interval = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.EpochInterval;
            }
        }
        #endregion // members

        #region ctors
        public LogInterval(double interval)
        {
            Interval = interval;
        }
        #endregion // ctors
    }
}
