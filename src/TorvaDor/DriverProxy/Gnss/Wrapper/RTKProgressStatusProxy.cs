namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum RTKProgressStatusProxy
    {
        RTKProgressStatus_RtkAvailable,
        RTKProgressStatus_RtxAvailable
    }
}
