/*
 * Carries one reported baseline length as a logging info value, tagged with the
 * achieved-baseline-length kind so a container lookup can pick it out by type.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogAchievedBaselineLength : ILogAchievedBaselineLength
    {
        #region members
        private double _baselineLength;

        public double BaselineLength
        {
            get { return this._baselineLength; }
            // The setter is private, so only the constructor assigns the length. No range check is
            // made, so zero or negative values are stored unchanged.
            private set { this._baselineLength = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.AchievedBaselineLength;
            }
        }
        #endregion // members

        #region ctors
        public LogAchievedBaselineLength(double baselineLength)
        {
            BaselineLength = baselineLength;
        }
        #endregion // ctors
    }
}
