namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    /// <summary>
    /// The declaration order does not follow the opposite pairs, so do not derive the opposite
    /// direction from the numeric values.
    /// </summary>
    public enum JoystickDirection
    {
        /// <summary>
        /// Up (Telescope Up).
        /// </summary>
        Up,

        /// <summary>
        /// Right.
        /// </summary>
        Right,

        /// <summary>
        /// Left.
        /// </summary>
        Left,

        /// <summary>
        /// Down (Telescope Down).
        /// </summary>
        Down,
    }
}
