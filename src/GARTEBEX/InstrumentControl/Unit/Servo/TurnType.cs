namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    /// <summary>
    /// Selects which of the TurnTo methods applies: both angles, horizontal only, or vertical only.
    /// </summary>
    public enum TurnType
    {
        /// <summary>
        /// Using horizontal and vertical angles.
        /// </summary>
        Angles,

        /// <summary>
        /// Using horizontal angle only.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Using vertical angle only.
        /// </summary>
        Vertical,
    }
}
