/*
 * Holds a requested start time for a logging request as a mutable DateTime, under the LogStartTime
 * parameter kind.
 */
using System;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogStartTimeParameter : ILogStartTimeParameter
    {
        #region members
        private DateTime _startTime;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogStartTime;
            }
        }

        public virtual DateTime StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                this._startTime = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// StartTime begins as default(DateTime), which is DateTime.MinValue, until a caller sets
        /// it.
        /// </summary>
        public LogStartTimeParameter() { }
        #endregion // ctors
    }
}
