namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Kinds of measurement; AngleDistance, FineMeasurement and Direct are other names of AnglesAndDistance, Tilt of Angles.
    /// </summary>
    public enum MeasurementType
    {
        Angles,
        AnglesAndDistance,
        Direct = AnglesAndDistance,
        Tilt = Angles,
        AngleDistance = AnglesAndDistance,
        FineMeasurement = AnglesAndDistance
    }
}
