namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Kinds of turn targets. The names of the older interface versions stand for the same kinds.
    /// </summary>
    public enum TurnToParameterType
    {
        Angle,
        HorizontalAngle,
        VerticalAngle,
        SsiSvtAngles = Angle,
        HorizontalVertical = Angle,
        SsiSvtHorizontalAngle = HorizontalAngle,
        HorizontalOnly = HorizontalAngle,
        SsiSvtVerticalAngle = VerticalAngle,
        VerticalOnly = VerticalAngle
    }
}
