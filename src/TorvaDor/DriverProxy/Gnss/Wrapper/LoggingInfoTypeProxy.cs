namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum LoggingInfoTypeProxy
    {
        LogInfo_AvailableMemory,
        LogInfo_LogFileInfo,
        LogInfo_LoggingTime,
        LogInfo_LogStartTime,
        LogInfo_LoggingTimeFastStatic,
        LogInfo_LogState,
        LogInfo_LogTimeToGo,
        LogInfo_SessionState,
        LogInfo_SurveyMode,
        LogInfo_SurveyMotionState,
        LogInfo_SurveyType,
        LogInfo_AntennaHeight,
        LogInfo_PointName,
        LogInfo_SessionName,
        LogInfo_Antenna,
        LogInfo_EpochInterval,
        LogInfo_StaticEpochs,
        LogInfo_ElevationMask,
        LogInfo_PostProcessingAssessment,
        LogInfo_AchievedBaselineLength
    }
}
