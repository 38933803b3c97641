namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// Kinds of information a logging session reports; compared by reference.
    /// </summary>
    public class LoggingInfoType
    {
        public static readonly LoggingInfoType<ILogAchievedBaselineLength> AchievedBaselineLength = new LoggingInfoType<ILogAchievedBaselineLength>("AchievedBaselineLength");
        public static readonly LoggingInfoType<ILogAntenna> Antenna = new LoggingInfoType<ILogAntenna>("Antenna");
        public static readonly LoggingInfoType<ILogAntennaHeight> AntennaHeight = new LoggingInfoType<ILogAntennaHeight>("AntennaHeight");
        public static readonly LoggingInfoType<IAvailableMemory> AvailableMemory = new LoggingInfoType<IAvailableMemory>("AvailableMemory");
        public static readonly LoggingInfoType<ILogElevationMask> ElevationMask = new LoggingInfoType<ILogElevationMask>("ElevationMask");
        public static readonly LoggingInfoType<ILogInterval> EpochInterval = new LoggingInfoType<ILogInterval>("EpochInterval");
        public static readonly LoggingInfoType<ILogFileInfo> LogFileInfo = new LoggingInfoType<ILogFileInfo>("LogFileInfo");
        public static readonly LoggingInfoType<ILogStartTime> LogStartTime = new LoggingInfoType<ILogStartTime>("LogStartTime");
        public static readonly LoggingInfoType<ILogState> LogState = new LoggingInfoType<ILogState>("LogState");
        public static readonly LoggingInfoType<ILogTimeToGo> LogTimeToGo = new LoggingInfoType<ILogTimeToGo>("LogTimeToGo");
        public static readonly LoggingInfoType<ILogTime> LoggingTime = new LoggingInfoType<ILogTime>("LoggingTime");
        public static readonly LoggingInfoType<ILogTimeFastStatic> LoggingTimeFastStatic = new LoggingInfoType<ILogTimeFastStatic>("LoggingTimeFastStatic");
        public static readonly LoggingInfoType<ILogPointName> PointName = new LoggingInfoType<ILogPointName>("PointName");
        public static readonly LoggingInfoType<ILogPostProcessingAssessment> PostProcessingAssessment = new LoggingInfoType<ILogPostProcessingAssessment>("PostProcessingAssessment");
        public static readonly LoggingInfoType<ILogSessionName> SessionName = new LoggingInfoType<ILogSessionName>("SessionName");
        public static readonly LoggingInfoType<ILogSessionState> SessionState = new LoggingInfoType<ILogSessionState>("SessionState");
        public static readonly LoggingInfoType<ILogStaticEpochs> StaticEpochs = new LoggingInfoType<ILogStaticEpochs>("StaticEpochs");
        public static readonly LoggingInfoType<ILogSurveyMode> SurveyMode = new LoggingInfoType<ILogSurveyMode>("SurveyMode");
        public static readonly LoggingInfoType<ILogSurveyMotionState> SurveyMotionState = new LoggingInfoType<ILogSurveyMotionState>("SurveyMotionState");
        public static readonly LoggingInfoType<ILogSurveyType> SurveyType = new LoggingInfoType<ILogSurveyType>("SurveyType");

        private readonly string _name;

        protected LoggingInfoType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The typed form of LoggingInfoType; the type argument is the interface of the item it names.
    /// </summary>
    public class LoggingInfoType<TLogInfo> : LoggingInfoType where TLogInfo : ILogInfo
    {
        public LoggingInfoType(string name) : base(name) { }
    }
}
