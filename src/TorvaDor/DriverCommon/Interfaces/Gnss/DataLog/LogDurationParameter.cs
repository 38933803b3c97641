/*
 * Holds a requested logging duration as a mutable unsigned value, tagged with the LogDuration
 * parameter kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogDurationParameter : ILogDurationParameter
    {
        #region members
        private uint _duration;

        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogDuration;
            }
        }

        public virtual uint Duration
        {
            get
            {
                return this._duration;
            }
            set
            {
                this._duration = value;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// The duration starts at zero and can never be negative because the type is unsigned.
        /// Callers set it afterwards through the virtual property.
        /// </summary>
        public LogDurationParameter() { }
        #endregion // ctors
    }
}
