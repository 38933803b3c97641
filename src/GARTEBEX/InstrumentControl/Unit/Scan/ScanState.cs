namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    /// <summary>
    /// Lifecycle of a scan. The transitional values (Starting, Suspending, Resuming, Stopping) sit
    /// between the stable ones Idle, Running and Suspended.
    /// </summary>
    public enum ScanState
    {
        /// <summary>
        /// The scan is not running.
        /// </summary>
        Idle,

        /// <summary>
        /// The scan is starting.
        /// </summary>
        Starting,

        /// <summary>
        /// The scan is running.
        /// </summary>
        Running,

        /// <summary>
        /// The scan is suspending.
        /// </summary>
        Suspending,

        /// <summary>
        /// The scan is suspended.
        /// </summary>
        Suspended,

        /// <summary>
        /// The scan is resuming.
        /// </summary>
        Resuming,

        /// <summary>
        /// The scan is stopping.
        /// </summary>
        Stopping,
        /// <summary>
        /// The scan is taking a picture.
        /// </summary>
        TakingPicture,
        /// <summary>
        /// The scan is canceled.
        /// </summary>
        Canceled,
    }
}
