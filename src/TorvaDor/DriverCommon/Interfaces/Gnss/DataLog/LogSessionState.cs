/*
 * Wraps one reported session state as a read-only logging info value, tagged with the SessionState
 * kind so a container can return it by type.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSessionState : ILogSessionState
    {
        #region members
        private SessionState _sessionState;

        public SessionState SessionState
        {
            get { return this._sessionState; }
            private set { this._sessionState = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.SessionState;
            }
        }
        #endregion // members

        #region ctors
        public LogSessionState(SessionState sessionState)
        {
            // The state is assigned once here and cannot change afterwards.
            SessionState = sessionState;
        }
        #endregion // ctors
    }
}
