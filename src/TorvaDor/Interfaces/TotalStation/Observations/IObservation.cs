namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// A single total station observation held by an observation container.
    /// </summary>
    public interface IObservation
    {
    }
}
