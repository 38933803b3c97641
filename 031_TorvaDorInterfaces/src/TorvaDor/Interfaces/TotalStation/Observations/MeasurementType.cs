namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Kinds of measurement; AngleDistance is another name of AnglesAndDistance.
    /// </summary>
    public enum MeasurementType
    {
        Angles,
        AnglesAndDistance,
        Direct,
        Tilt,
        FineMeasurement,
        AngleDistance = AnglesAndDistance
    }
}
