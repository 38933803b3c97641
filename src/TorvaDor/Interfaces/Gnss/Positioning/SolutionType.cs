namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The kind of solution a position comes from.
    /// </summary>
    public enum SolutionType
    {
        None,
        Autonomous,
        Differential,
        RTKFloat,
        RTKFixed,
        HDRTK,
        XFill,
        WAAS,
        RTX,
        XFillRTX,
        RTXCode,
        CmrPlusOmni2D,
        RtkFloat = RTKFloat,
        RtkFixed = RTKFixed
    }
}
