/*
 * Wraps a reported survey type as a read-only logging info value, tagged with the SurveyType kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSurveyType : ILogSurveyType
    {
        #region members

        private SurveyType _surveyType;

        public SurveyType SurveyType
        {
            get { return this._surveyType; }
            private set { this._surveyType = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.SurveyType;
            }
        }
        #endregion // members

        #region ctors
        public LogSurveyType(SurveyType surveyType)
        {
            // This is the only assignment of the survey type, and the private setter blocks
            // changes afterwards.
            SurveyType = surveyType;
        }
        #endregion // ctors
    }
}
