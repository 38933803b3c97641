/*
 * Holds a point code for a logging request as a mutable string, tagged with the LogPointCode
 * parameter kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPointCodeParameter : ILogPointCodeParameter
    {
        #region members
        private string _code;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogPointCode;
            }
        }

        public virtual string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this._code = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// The code starts null and accepts any string, including an empty one, without checks.
        /// </summary>
        public LogPointCodeParameter() { }
        #endregion // ctors
    }
}
