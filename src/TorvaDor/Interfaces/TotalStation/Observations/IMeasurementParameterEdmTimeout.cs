namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Timeout of the distance meter, within its limits.
    /// </summary>
    public interface IMeasurementParameterEdmTimeout : IMeasurementParameter
    {
        int EdmTimeout { get; set; }
        int EdmTimeoutMinLimit { get; }
        int EdmTimeoutMaxLimit { get; }
    }
}
