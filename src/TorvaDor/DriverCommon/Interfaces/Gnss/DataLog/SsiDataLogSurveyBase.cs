/*
 * Base for a survey data logger. Subclasses supply starting and ending a survey and the lists of
 * supported session types and log parameters, and this class builds the rest on top of them. The
 * Begin/End pairs wrap the synchronous StartSurvey and EndSurvey through AsyncHelper. Each Begin
 * call is matched by its End call with the returned IAsyncResult, which yields the session or
 * completes the operation. The IsSupported overloads query the abstract list methods again on each
 * call, and CreateLogParameter maps a parameter type to a fresh parameter object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public abstract class SsiDataLogSurveyBase : TorvaDor.Interfaces.Gnss.DataLog.ISsiDataLogSurvey
    {
        public TorvaDor.InterfaceType InterfaceType => TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.DataLogSurvey;
        public abstract TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession RunningSurveyLogSession
        { get; set; }
        public abstract TorvaDor.Interfaces.Gnss.DataLog.LogSettings CurrentLogSettings
        { get; set; }
        public abstract double LogInterval
        { get; protected set; }
        public abstract bool IsLoggingActive
        { get; protected set; }
        public abstract TorvaDor.Interfaces.Gnss.DataLog.SurveyMotionState CurrentSurveyMotionState
        { get; protected set; }
        protected SsiDataLogSurveyBase()
        {
        }
        public abstract TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession StartSurvey(TorvaDor.Interfaces.Gnss.DataLog.LogSettings logSettings);
        public abstract void EndSurvey();
        public abstract System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType> ListSupportedSessionTypes();
        public abstract System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.DataLog.LogParameterType> ListSupportedSurveyLogParameters(TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType);
        /// <summary>
        /// Hands StartSurvey to AsyncHelper as a method group, together with the settings, callback
        /// and state. The session it produces is obtained by passing the returned IAsyncResult to
        /// EndStartSurvey.
        /// </summary>
        public virtual System.IAsyncResult BeginStartSurvey(TorvaDor.Interfaces.Gnss.DataLog.LogSettings logSettings, System.AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<LogSettings, ISurveyLogSession>(StartSurvey, logSettings, callback, state);
        }
        /// <summary>
        /// Convenience overload that forwards with a null state object.
        /// </summary>
        public virtual System.IAsyncResult BeginStartSurvey(TorvaDor.Interfaces.Gnss.DataLog.LogSettings logSettings, System.AsyncCallback callback)
        {
            return BeginStartSurvey(logSettings, callback, null);
        }
        public virtual TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession EndStartSurvey(System.IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ISurveyLogSession>(asyncResult);
        }
        public virtual System.IAsyncResult BeginEndSurvey(System.AsyncCallback callback, object state)
        {
            // EndSurvey returns nothing, so it is wrapped in an Action, and the matching
            // EndEndSurvey yields no value.
            return AsyncHelper.BeginMethod(new System.Action(EndSurvey), callback, state);
        }
        public virtual System.IAsyncResult BeginEndSurvey(System.AsyncCallback callback)
        {
            return BeginEndSurvey(callback, null);
        }
        public virtual void EndEndSurvey(System.IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        /// <summary>
        /// A linear Contains over whatever sequence ListSupportedSessionTypes returns, evaluated
        /// anew on every call. A null sequence from a subclass makes Contains throw.
        /// </summary>
        public virtual bool IsSupported(TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType)
        {
            return ListSupportedSessionTypes().Contains(surveyLogSessionType);
        }
        public virtual bool IsSupported(TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType surveyLogSessionType, TorvaDor.Interfaces.Gnss.DataLog.LogParameterType logParameterType)
        {
            return ListSupportedSurveyLogParameters(surveyLogSessionType).Contains(logParameterType);
        }
        /// <summary>
        /// Matches on the runtime type of the requested parameter type, comparing it in turn with
        /// the runtime type of each static LogParameterType member; the first member whose type
        /// matches decides which object is created. Each call returns a new object. The double cast
        /// through ILogParameter is needed because a concrete class cannot be cast directly to the
        /// type parameter. When nothing matches, the result is default(TLogParameter), which is
        /// null for reference types, so callers must check it.
        /// </summary>
        public virtual TLogParameter CreateLogParameter<TLogParameter>(TorvaDor.Interfaces.Gnss.DataLog.LogParameterType<TLogParameter> logParameterType) where TLogParameter : TorvaDor.Interfaces.Gnss.DataLog.ILogParameter
        {
            if (logParameterType.GetType() == LogParameterType.LogFile.GetType()) { return (TLogParameter)(ILogParameter)new LogFileParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogAntennaHeight.GetType()) { return (TLogParameter)(ILogParameter)new LogAntennaHeightParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogDuration.GetType()) { return (TLogParameter)(ILogParameter)new LogDurationParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogPointCode.GetType()) { return (TLogParameter)(ILogParameter)new LogPointCodeParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogPointName.GetType()) { return (TLogParameter)(ILogParameter)new LogPointNameParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogInterval.GetType()) { return (TLogParameter)(ILogParameter)new LogIntervalParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogStartTime.GetType()) { return (TLogParameter)(ILogParameter)new LogStartTimeParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogFastStaticTime.GetType()) { return (TLogParameter)(ILogParameter)new LogFastStaticTimeParameter(); }
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogPPA.GetType()) { return (TLogParameter)(ILogParameter)new LogPostProcessingAssessmentParameter(); }
            // Unlike the other parameters, the diagnostic one is built with fixed constructor
            // arguments instead of a parameterless constructor.
            if (logParameterType.GetType() == TorvaDor.Interfaces.Gnss.DataLog.LogParameterType.LogDiagnostic.GetType()) { return (TLogParameter)(ILogParameter)new LogDiagnosticParameter(false, false, 60d); }
            return default(TLogParameter);
        }
    }
}
