namespace GARTEBEX.InstrumentControl.Unit.Input
{
    /// <summary>
    /// Physical buttons that can be listened to, if supported.
    /// </summary>
    public enum ButtonType
    {
        Twist,
        Up,
        Down,
        Enter,
        Side,
        Clear,
        F,
        C,
        NavMode,
        Measurement,
        Projection
    }
}
