/*
 * Holds a requested logging interval as a mutable double, tagged with the LogInterval parameter
 * kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogIntervalParameter : ILogIntervalParameter
    {
        #region members
        private double _interval;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogInterval;
            }
        }

        public virtual double Interval
        {
            get
            {
                return this._interval;
            }
            set
            {
                this._interval = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// The interval starts at zero and is not validated when set, so callers must assign the
        /// value they intend.
        /// </summary>
        public LogIntervalParameter() { }
        #endregion // ctors
    }
}
