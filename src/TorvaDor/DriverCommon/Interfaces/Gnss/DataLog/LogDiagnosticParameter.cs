/*
 * Holds the settings for a diagnostic logging request: two mutable flags and an interval, tagged
 * with the LogDiagnostic parameter kind. Callers either pass all three values to the constructor
 * or create an empty instance and set the properties one by one.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogDiagnosticParameter : ILogDiagnosticParameter
    {
        #region members
        private bool _diagnostics;
        private bool _corrections;
        private double _posInterval;
        public LogParameterType LogParameterType
        {
            get
            {
                return LogParameterType.LogDiagnostic;
            }
        }
        /// <summary>
        /// The properties are virtual, so a subclass can intercept reads and writes. The
        /// constructor assigns through them, so such overrides already run during construction.
        /// </summary>
        public virtual bool Diagnostics
        {
            get
            {
                return this._diagnostics;
            }
            set
            {
                this._diagnostics = value;
            }
        }
        public virtual bool Corrections
        {
            get
            {
                return this._corrections;
            }
            set
            {
                this._corrections = value;
            }
        }
        public virtual double PositionInterval
        {
            get
            {
                return this._posInterval;
            }
            set
            {
                this._posInterval = value;
            }
        }
        #endregion // members

        #region ctors
        public LogDiagnosticParameter(bool diagnostics, bool corrections, double inverval)
        {
            Diagnostics = diagnostics;
            Corrections = corrections;
            PositionInterval = inverval;
        }
        /// <summary>
        /// Both flags stay false and the interval stays zero until they are set.
        /// </summary>
        public LogDiagnosticParameter() { }
        #endregion // ctors
    }
}
