namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Heading and horizontal and vertical speed.
    /// </summary>
    public interface IVelocityObservation : IObservation
    {
        double Heading { get; }
        double Horizontal { get; }
        double Vertical { get; }
    }
}
