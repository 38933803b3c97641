namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RTKErrorStatusProxy
    {
        RTKES_NoBaseStation,
        RTKES_PDOPExceedsMask,
        RTKES_RadioLinkDown,
        RTKES_DataNotSynced,
        RTKES_NewBaseStationDetectedWait,
        RTKES_RTKUnableToInitialize,
        RTKES_RMSExceedsLimit,
        RTKES_LowRoverSVSignalStrength,
        RTKES_InsufficientL2Measurement,
        RTKES_InsufficientAveraging,
        RTKES_LessThan5SVs,
        RTKES_WaitingForL2SVsAtRover,
        RTKES_WaitingForL2BaseData,
        RTKES_LowRefStationSVSignalStrength,
        RTKES_NoRTXOffshore,
        RTKES_ImuError,
        RTKES_ImuExcessiveBias
    }
}
