namespace TorvaDor.Interfaces.ObservationSettings
{
    /// <summary>
    /// A parameter observations are taken with.
    /// </summary>
    public interface IObservationParameter
    {
        ObservationParameterType ParameterType { get; }
    }
}
