namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Kinds of measurement parameter; Angles and Speed are other names of Angle and Mode.
    /// </summary>
    public enum MeasurementParameterType
    {
        Angle,
        Distance,
        DistancePrecision,
        DirectionalPrecision,
        EdmTimeout,
        Mode,
        PointList,
        Angles = Angle,
        Speed = Mode
    }
}
