namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Speed modes of a distance measurement.
    /// </summary>
    public enum MeasurementMode
    {
        Fine,
        Coarse,
        Speed,
        SpeedNoPrism
    }
}
