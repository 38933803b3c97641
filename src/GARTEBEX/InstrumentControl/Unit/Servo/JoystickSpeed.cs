namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    /// <summary>
    /// Ordered from slowest to fastest, so the numeric values rise with speed. Top is fast and
    /// OverTop is very fast.
    /// </summary>
    public enum JoystickSpeed
    {
        /// <summary>
        /// Low speed.
        /// </summary>
        Low,

        /// <summary>
        /// Second speed.
        /// </summary>
        Second,

        /// <summary>
        /// Third speed.
        /// </summary>
        Third,

        /// <summary>
        /// Fast speed.
        /// </summary>
        Top,

        /// <summary>
        /// Very fast speed.
        /// </summary>
        OverTop,
    }
}
