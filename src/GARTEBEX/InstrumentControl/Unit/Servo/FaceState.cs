namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    /// <summary>
    /// Which telescope face the instrument is on. Unknown comes last, so it is not the default
    /// value.
    /// </summary>
    public enum FaceState
    {
        /// <summary>
        /// The instrument faces 1.
        /// </summary>
        Face1,

        /// <summary>
        /// The instrument faces 2.
        /// </summary>
        Face2,

        /// <summary>
        /// The instrument faces unknown side.
        /// </summary>
        Unknown,
    }
}
