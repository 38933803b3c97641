namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// The observations of one measurement, found by their interface type.
    /// </summary>
    public interface IObservationContainer
    {
        T GetObservation<T>() where T : IObservation;
        bool HasObservation<T>() where T : IObservation;
        int Count { get; }
    }
}
