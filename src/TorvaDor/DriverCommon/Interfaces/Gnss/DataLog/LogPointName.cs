/*
 * Wraps a reported point name as a logging info value, tagged with the PointName kind and set once
 * through the constructor.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPointName : ILogPointName
    {
        #region members
        private string _name;

        public virtual string Name
        {
            get { return this._name; }
            // The setter is private, so only the constructor assigns the name, and a null name is
            // stored as given.
            private set { this._name = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.PointName;
            }
        }
        #endregion // members

        #region ctors
        public LogPointName(string name)
        {
            Name = name;
        }
        #endregion // ctors
    }
}
