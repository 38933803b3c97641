namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Root mean square error of the position.
    /// </summary>
    public interface IRmsObservation : IObservation
    {
        double Rms { get; }
    }
}
