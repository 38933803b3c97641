namespace TorvaDor.Interfaces.Display
{
    /// <summary>
    /// The buttons of a sensor display.
    /// </summary>
    public enum ButtonType
    {
        BT_Twist,
        BT_Up,
        BT_Down,
        BT_Enter,
        BT_Side,
        // Other versions' names for the same keys (paired as the total station display maps them).
        Left = BT_Down,
        Right = BT_Twist,
        SideLeft = BT_Up,
        SideRight = BT_Enter,
        Top = BT_Side,
        Enter = BT_Enter,
        Clear = BT_Up,
        F = BT_Down,
        C = BT_Twist,
        NavMode = BT_Side
    }
}
