namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Turn at a speed (rad/s), capped at the maximum speed.
    /// </summary>
    public interface ITurnToFeatureSpeed : ITurnToFeature
    {
        double Speed { get; set; }

        double MaximumSpeed { get; }
    }
}
