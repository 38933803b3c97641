namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Turn at separate horizontal and vertical speeds (rad/s), each capped at the maximum speed.
    /// </summary>
    public interface ITurnToFeatureDualSpeed : ITurnToFeature
    {
        double HorizontalAngleSpeed { get; set; }

        double VerticalAngleSpeed { get; set; }

        double MaximumSpeed { get; }
    }
}
