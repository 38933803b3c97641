namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SessionStateProxy
    {
        SessionState_Waiting,
        SessionState_Active,
        SessionState_Ready
    }
}
