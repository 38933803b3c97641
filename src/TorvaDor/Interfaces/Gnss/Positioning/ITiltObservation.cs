namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Attitude of the receiver.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
        double Pitch { get; }
        double Roll { get; }
        double Yaw { get; }
    }
}
