using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The kind of logging session to start and the parameters it starts with.
    /// </summary>
    public class LogSettings
    {
        private readonly List<ILogParameter> _logParameters;

        public LogSettings(SurveyLogSessionType logSessionType, params ILogParameter[] logParameters)
        {
            LogSessionType = logSessionType;
            _logParameters = new List<ILogParameter>(logParameters);
        }

        public SurveyLogSessionType LogSessionType { get; private set; }

        public IEnumerable<ILogParameter> GetLogParameters()
        {
            return _logParameters;
        }
    }
}
