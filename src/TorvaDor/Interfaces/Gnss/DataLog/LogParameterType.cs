namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Kinds of parameters a logging session takes; compared by reference.
    /// </summary>
    public class LogParameterType
    {
        public static readonly LogParameterType<ILogAntennaHeightParameter> LogAntennaHeight = new LogParameterType<ILogAntennaHeightParameter>("LogAntennaHeight");
        public static readonly LogParameterType<ILogDiagnosticParameter> LogDiagnostic = new LogParameterType<ILogDiagnosticParameter>("LogDiagnostic");
        public static readonly LogParameterType<ILogDurationParameter> LogDuration = new LogParameterType<ILogDurationParameter>("LogDuration");
        public static readonly LogParameterType<ILogFastStaticTimeParameter> LogFastStaticTime = new LogParameterType<ILogFastStaticTimeParameter>("LogFastStaticTime");
        public static readonly LogParameterType<ILogFileParameter> LogFile = new LogParameterType<ILogFileParameter>("LogFile");
        public static readonly LogParameterType<ILogIntervalParameter> LogInterval = new LogParameterType<ILogIntervalParameter>("LogInterval");
        public static readonly LogParameterType<ILogPostProcessingAssessmentParameter> LogPPA = new LogParameterType<ILogPostProcessingAssessmentParameter>("LogPPA");
        public static readonly LogParameterType<ILogPointCodeParameter> LogPointCode = new LogParameterType<ILogPointCodeParameter>("LogPointCode");
        public static readonly LogParameterType<ILogPointNameParameter> LogPointName = new LogParameterType<ILogPointNameParameter>("LogPointName");
        public static readonly LogParameterType<ILogStartTimeParameter> LogStartTime = new LogParameterType<ILogStartTimeParameter>("LogStartTime");

        private readonly string _name;

        protected LogParameterType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The typed form of LogParameterType; the type argument is the interface of the item it names.
    /// </summary>
    public class LogParameterType<TLogParameter> : LogParameterType where TLogParameter : ILogParameter
    {
        public LogParameterType(string name) : base(name) { }
    }
}
