/*
 * Holds a point name for a logging request as a mutable string, tagged with the LogPointName
 * parameter kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPointNameParameter : ILogPointNameParameter
    {
        #region members
        private string _name;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogPointName;
            }
        }

        public virtual string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// The name starts null, and any assigned string, including null or empty, is kept
        /// unchanged.
        /// </summary>
        public LogPointNameParameter() { }
        #endregion // ctors
    }
}
