namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// Locked is the first value and therefore the enum default.
    /// </summary>
    public enum TargetlockState
    {
        /// <summary>
        /// Target locked.
        /// </summary>
        Locked,

        /// <summary>
        /// Target unlocked.
        /// </summary>
        Unlocked,
    }
}
