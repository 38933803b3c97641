namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Cartesian velocity of the position, per year.
    /// </summary>
    public interface IRTXVelocityObservation : IObservation
    {
        double X { get; }
        double Y { get; }
        double Z { get; }
    }
}
