namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    /// <summary>
    /// Shape of a scan frame. Each value matches one of the IFrame interfaces.
    /// </summary>
    public enum FrameType
    {
        Rectangular,
        Polygonal,
        Ring,
        Dome,
        Ground,
        FacingForward,
        FacingBack,
        PointingForward,
        PointingBack,
        North
    }
}
