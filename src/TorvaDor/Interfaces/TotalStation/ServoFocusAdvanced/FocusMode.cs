namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    /// Focusing modes of the servo focus.
    /// </summary>
    public enum FocusMode
    {
        Alignment,
        Focus,
        FAST,
        SLOW,
        NORMAL,
        PRECISE
    }
}
