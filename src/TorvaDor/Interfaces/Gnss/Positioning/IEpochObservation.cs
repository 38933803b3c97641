namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The epoch counter of the update.
    /// </summary>
    public interface IEpochObservation : IObservation
    {
        int Epoch { get; }
    }
}
