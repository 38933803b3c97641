namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The kind of RTX position.
    /// </summary>
    public interface IRTXPositionTypeObservation : IObservation
    {
        RTXPositionType RtxPositionType { get; }
    }
}
