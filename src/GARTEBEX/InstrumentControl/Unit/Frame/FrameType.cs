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
        // Another version's names for the same shapes, in the same order (BrimetoUtility.Convert's).
        FacingForward = Rectangular,
        FacingBack = Polygonal,
        PointingForward = Ring,
        PointingBack = Dome,
        North = Ground
    }
}
