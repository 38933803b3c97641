namespace GARTEBEX.InstrumentControl.Unit.Vision.Panorama
{
    /// <summary>
    /// There are no transitional values. A panorama is either running or not.
    /// </summary>
    public enum PanoramaState
    {
        /// <summary>
        /// The Panorama is not running.
        /// </summary>
        NotRunning,

        /// <summary>
        /// The panorama is running.
        /// </summary>
        Running,
    }
}
