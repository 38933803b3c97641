/*
 * Wraps a reported survey motion state as a read-only logging info value, tagged with the
 * SurveyMotionState kind so a log info container can find it by type.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogSurveyMotionState : ILogSurveyMotionState
    {
        #region members
        private SurveyMotionState _surveyMotionState;

        public SurveyMotionState SurveyMotionState
        {
            get { return this._surveyMotionState; }
            private set { this._surveyMotionState = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.SurveyMotionState;
            }
        }
        #endregion // members

        #region ctors
        public LogSurveyMotionState(SurveyMotionState surveyMotionState)
        {
            // Assigned once, so a later change in motion state needs a new instance.
            SurveyMotionState = surveyMotionState;
        }
        #endregion // ctors
    }
}
