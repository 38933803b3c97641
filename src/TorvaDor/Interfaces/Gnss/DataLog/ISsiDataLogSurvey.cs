using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Logs GNSS data on the receiver for post-processing.
    /// </summary>
    public interface ISsiDataLogSurvey : ISsiInterface
    {
        ISurveyLogSession RunningSurveyLogSession { get; set; }
        LogSettings CurrentLogSettings { get; set; }
        double LogInterval { get; }
        bool IsLoggingActive { get; }
        SurveyMotionState CurrentSurveyMotionState { get; }
        IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes();
        bool IsSupported(SurveyLogSessionType surveyLogSessionType);
        IEnumerable<LogParameterType> ListSupportedSurveyLogParameters(SurveyLogSessionType surveyLogSessionType);
        bool IsSupported(SurveyLogSessionType surveyLogSessionType, LogParameterType logParameterType);
        TLogParameter CreateLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType) where TLogParameter : ILogParameter;
        ISurveyLogSession StartSurvey(LogSettings logSettings);
        IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback, object state);
        IAsyncResult BeginStartSurvey(LogSettings logSettings, AsyncCallback callback);
        ISurveyLogSession EndStartSurvey(IAsyncResult asyncResult);
        void EndSurvey();
        IAsyncResult BeginEndSurvey(AsyncCallback callback, object state);
        IAsyncResult BeginEndSurvey(AsyncCallback callback);
        void EndEndSurvey(IAsyncResult asyncResult);
    }
}
