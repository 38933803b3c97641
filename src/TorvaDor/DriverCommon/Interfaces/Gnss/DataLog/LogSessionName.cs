/*
 * Wraps a reported session name as a logging info value, tagged with the SessionName kind and
 * fixed once constructed.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSessionName : ILogSessionName
    {
        #region members
        private string _name;

        public virtual string Name
        {
            get { return this._name; }
            // The setter is private, so only the constructor assigns the name, and null or empty
            // input is kept as given.
            private set { this._name = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.SessionName;
            }
        }
        #endregion // members

        #region ctors
        public LogSessionName(string name)
        {
            Name = name;
        }
        #endregion // ctors
    }
}
