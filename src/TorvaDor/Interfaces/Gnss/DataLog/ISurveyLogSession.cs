using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A running logging session.
    /// </summary>
    public interface ISurveyLogSession
    {
        LogSettings CurrentLogSettings { get; }
        SurveyLogSessionType SurveyLogSessionType { get; }
        IReceiverFileInfo LogFileInfo { get; set; }
        event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate;
        IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes();
        bool IsSupportedSessionLogParameterType(LogParameterType logParameterType);
        TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType) where TLogParameter : ILogParameter;
    }
}
