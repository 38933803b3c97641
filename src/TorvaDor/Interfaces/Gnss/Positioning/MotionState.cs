namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Whether the receiver is static or moving.
    /// </summary>
    public enum MotionState
    {
        Static,
        Roving,
        PoleTipStatic
    }
}
