namespace GARTEBEX.InstrumentControl.Unit.Tilt
{
    /// <summary>
    /// Disabled is the first value, so it is also the enum default.
    /// </summary>
    public enum CompensatorState
    {
        /// <summary>
        /// Compensator sensors disabled.
        /// </summary>
        Disabled,

        /// <summary>
        /// Compensator sensors enabled.
        /// </summary>
        Enabled,
    }
}
