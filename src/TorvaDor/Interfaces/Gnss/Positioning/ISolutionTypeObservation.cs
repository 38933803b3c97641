namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The kind of solution the position comes from.
    /// </summary>
    public interface ISolutionTypeObservation : IObservation
    {
        SolutionType SolutionType { get; }
    }
}
