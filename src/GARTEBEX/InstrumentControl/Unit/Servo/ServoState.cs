namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    /// <summary>
    /// Motion lifecycle. Starting and Stopping are transitional states around Moving.
    /// </summary>
    public enum ServoState
    {
        /// <summary>
        /// The instrument is not moving.
        /// </summary>
        NotMoving,

        /// <summary>
        /// The instrument is starting to turn to a direction.
        /// </summary>
        Starting,

        /// <summary>
        /// The instrument is turning.
        /// </summary>
        Moving,

        /// <summary>
        /// The instrument is stopping the turn.
        /// </summary>
        Stopping,
    }
}
