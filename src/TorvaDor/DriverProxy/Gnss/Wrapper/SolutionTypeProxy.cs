namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    public enum SolutionTypeProxy
    {
        ST_Autonomous,
        ST_RTKFloat,
        ST_RTKFixed,
        ST_HDRTK,
        ST_Differential,
        ST_XFill,
        ST_SBAS,
        ST_RTX,
        ST_XFillRTX,
        ST_RTXCode
    }
}
