namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum LogActivityStateProxy
    {
        LogActivityState_Active,
        LogActivityState_Inactive
    }
}
