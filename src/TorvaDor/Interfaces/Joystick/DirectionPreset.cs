namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// The eight joystick directions; the compass names are the older names of the same directions.
    /// </summary>
    public enum DirectionPreset
    {
        Up,
        UpRight,
        Right,
        DownRight,
        Down,
        DownLeft,
        Left,
        UpLeft,
        North = Up,
        NorthEast = UpRight,
        East = Right,
        SouthEast = DownRight,
        South = Down,
        SouthWest = DownLeft,
        West = Left,
        NorthWest = UpLeft
    }
}
