/*
 * Wraps a reported survey mode as a read-only logging info value, tagged with the SurveyMode kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSurveyMode : ILogSurveyMode
    {
        #region members
        private SurveyMode _surveyMode;

        public SurveyMode SurveyMode
        {
            get { return this._surveyMode; }
            private set { this._surveyMode = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.SurveyMode;
            }
        }
        #endregion // members

        #region ctors
        public LogSurveyMode(SurveyMode surveyMode)
        {
            // Set once here, and the private setter keeps the mode fixed for the life of the
            // instance.
            SurveyMode = surveyMode;
        }
        #endregion // ctors
    }
}
