/*
 * Wraps a reported log activity state as a read-only logging info value, tagged with the LogState
 * kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogState : ILogState
    {
        #region members
        private LogActivityState _logActivityState;

        public LogActivityState LogActivityState
        {
            get { return this._logActivityState; }
            private set { this._logActivityState = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.LogState;
            }
        }
        #endregion // members

        #region ctors
        public LogState(LogActivityState logActivityState)
        {
            // Assigned once through the private setter, so reporting a different activity state
            // needs a new instance.
            LogActivityState = logActivityState;
        }
        #endregion // ctors
    }
}
