namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// The buttons of a sensor display.
    /// </summary>
    public enum ButtonType
    {
        Left,
        Right,
        SideLeft,
        SideRight,
        Top,
        Enter,
        Clear,
        F,
        C,
        NavMode,
        BT_Twist,
        BT_Up,
        BT_Down,
        BT_Enter,
        BT_Side
    }
}
