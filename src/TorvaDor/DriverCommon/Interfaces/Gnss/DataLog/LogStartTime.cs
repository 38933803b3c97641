/*
 * Wraps a reported logging start time as a read-only info value, tagged with the LogStartTime
 * kind.
 */
using System;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogStartTime : ILogStartTime
    {
        #region members
        private DateTime _startTime;

        public DateTime StartTime
        {
            get { return this._startTime; }
            private set { this._startTime = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.LogStartTime;
            }
        }
        #endregion // members

        #region ctors
        public LogStartTime(DateTime startTime)
        {
            // The DateTime is stored unchanged and keeps whatever Kind the caller gave it. No
            // conversion to UTC or local time happens.
            StartTime = startTime;
        }
        #endregion // ctors
    }
}
