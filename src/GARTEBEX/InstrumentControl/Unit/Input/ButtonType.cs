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
        // Other versions' names for the same keys (the contract's Clear/F/C/NavMode, ObdeNix's).
        Clear = Up,
        F = Down,
        C = Twist,
        NavMode = Side,
        Measurement = Down,
        Projection = Up
    }
}
