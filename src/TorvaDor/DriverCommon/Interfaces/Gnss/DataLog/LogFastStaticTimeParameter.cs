/*
 * Holds three mutable unsigned time settings for a fast static logging request, one for each named
 * satellite count, under the LogFastStaticTime parameter kind. The only constructor takes no
 * arguments, so all three start at zero and each must be set explicitly.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogFastStaticTimeParameter : ILogFastStaticTimeParameter
    {
        #region members
        private uint _time4SV;
        private uint _time5SV;
        private uint _time6SV;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogFastStaticTime;
            }
        }

        /// <summary>
        /// The three values are independent. Nothing here checks how they relate to each other or
        /// in what order they fall.
        /// </summary>
        public virtual uint Time4SV
        {
            get
            {
                return this._time4SV;
            }
            set
            {
                this._time4SV = value;
            }
        }

        public virtual uint Time5SV
        {
            get
            {
                return this._time5SV;
            }
            set
            {
                this._time5SV = value;
            }
        }

        public virtual uint Time6SV
        {
            get
            {
                return this._time6SV;
            }
            set
            {
                this._time6SV = value;
            }
        }
        #endregion // members

        #region ctors
        public LogFastStaticTimeParameter() { }
        #endregion // ctors
    }
}
