namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// The setting stored in IBrimeto360ActiveTarget.Mode. Check IsSupported before assigning it.
    /// </summary>
    public enum Brimeto360CheckIdMode
    {
        /// <summary>
        /// Search only.
        /// </summary>
        SearchOnly,

        /// <summary>
        /// Search and Measure.
        /// </summary>
        SearchAndMeasure,

        /// <summary>
        /// Always.
        /// </summary>
        Always,

        /// <summary>
        /// The instrument's NoCheck mode.
        /// </summary>
        NoCheck,

        /// <summary>
        /// The instrument's InclCheck mode.
        /// </summary>
        InclCheck,

        /// <summary>
        /// The instrument's Plus4 mode.
        /// </summary>
        Plus4,
        NEW,
        Mastertower,
    }
}
