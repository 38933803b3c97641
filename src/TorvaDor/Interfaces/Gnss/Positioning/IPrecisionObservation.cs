namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Horizontal and vertical precision of the position.
    /// </summary>
    public interface IPrecisionObservation : IObservation
    {
        double HorizontalPrecision { get; }
        double VerticalPrecision { get; }
    }
}
