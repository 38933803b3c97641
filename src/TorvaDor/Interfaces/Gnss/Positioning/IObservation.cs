namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// One observation of a positioning update.
    /// </summary>
    public interface IObservation
    {
        ObservationType ObservationType { get; }
    }
}
