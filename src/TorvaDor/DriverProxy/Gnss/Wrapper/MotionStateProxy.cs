namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum MotionStateProxy
    {
        MS_Roving,
        MS_Static,
        MS_PoleTipStatic
    }
}
