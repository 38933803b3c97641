namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Whether the receiver is static or moving.
    /// </summary>
    public interface IMotionStateObservation : IObservation
    {
        MotionState State { get; }
    }
}
