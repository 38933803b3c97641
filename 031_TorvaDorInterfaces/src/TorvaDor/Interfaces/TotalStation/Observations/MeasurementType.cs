namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Kinds of measurement; AngleDistance and FineMeasurement are other names of AnglesAndDistance.
    /// </summary>
    public enum MeasurementType
    {
        Angles,
        AnglesAndDistance,
        Direct,
        Tilt,
        AngleDistance = AnglesAndDistance,
        FineMeasurement = AnglesAndDistance
    }
}
