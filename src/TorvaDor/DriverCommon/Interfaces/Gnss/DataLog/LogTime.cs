/*
 * Wraps a reported logging time as an unsigned read-only value, tagged with the LoggingTime kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogTime : ILogTime
    {
        #region members
        private uint _time;

        public uint Time
        {
            get { return this._time; }
            private set { this._time = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.LoggingTime;
            }
        }
        #endregion // members

        #region ctors
        public LogTime(uint time)
        {
            // Stored as given with no unit conversion, and the unsigned type rules out negative
            // values.
            Time = time;
        }
        #endregion // ctors
    }
}
