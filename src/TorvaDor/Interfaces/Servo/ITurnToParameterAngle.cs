namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Turn to a horizontal and vertical angle. The vertical angle must lie within the limits of face 1 or face 2.
    /// </summary>
    public interface ITurnToParameterAngle : ITurnToParameter
    {
        SphericalAngles Angles { get; set; }

        double MinLimitVerticalAngle { get; }

        double MaxLimitVerticalAngle { get; }

        double MinLimitVerticalAngleF2 { get; }

        double MaxLimitVerticalAngleF2 { get; }
    }
}
