namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Why no RTK solution is available.
    /// </summary>
    public enum RTKErrorStatus
    {
        NoRTKFloat,
        RTXNotAvailable,
        RadioLinkDown,
        DataNotSynced,
        NewBaseStationDetected,
        RTKUnableToInitialize,
        RMSExceedsLimit,
        LowRoverSVSignalStrength,
        InsufficientL2Measurement,
        InsufficientAveraging,
        LessThan5SVs,
        WaitingForL2SVsAtRover,
        WaitingForL2BaseData,
        LowRefStationSVSignalStrength,
        NoRTXOffshore,
        ImuError,
        ImuExcessiveBias
    }
}
