namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum LogParameterTypeProxy
    {
        LogParameterType_LogFile,
        LogParameterType_LogAntennaHeight,
        LogParameterType_LogDuration,
        LogParameterType_LogPointCode,
        LogParameterType_LogPointName,
        LogParameterType_LogInterval,
        LogParameterType_LogStartTime,
        LogParameterType_LogFastStaticTime,
        LogParameterType_LogDiagnostic,
        LogParameterType_PostProcessingAssessment
    }
}
