namespace GARTEBEX.InstrumentControl.Unit.Target
{
    /// <summary>
    /// The setting stored in IBrimetoMultiTrackActiveTarget.Mode. Check IsSupported before
    /// assigning it.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdMode
    {
        /// <summary>
        /// Active ID-Checking, -Switching and Distance Measurement.
        /// </summary>
        Active,

        /// <summary>
        /// Semi-active ID-Checking and Distance Measurement.
        /// </summary>
        SemiActive,

        /// <summary>
        /// The instrument's NoCheck mode.
        /// </summary>
        NoCheck,

        /// <summary>
        /// The instrument's InclCheck mode.
        /// </summary>
        InclCheck,
        ANY,
    }
}
