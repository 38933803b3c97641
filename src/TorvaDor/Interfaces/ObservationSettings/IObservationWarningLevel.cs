namespace TorvaDor.Interfaces.ObservationSettings
{
    /// <summary>
    /// The level from which the sensor warns about an observation.
    /// </summary>
    public interface IObservationWarningLevel : IObservationParameter
    {
        WarningLevel WarningLevel { get; set; }
    }
}
