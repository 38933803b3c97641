namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Turn to a horizontal angle only.
    /// </summary>
    public interface ITurnToParameterHorizontalAngle : ITurnToParameter
    {
        double HorizontalAngle { get; set; }
    }
}
