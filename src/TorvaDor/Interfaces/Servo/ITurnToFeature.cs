namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// How to turn.
    /// </summary>
    public interface ITurnToFeature
    {
        TurnToFeatureType Type { get; }
    }
}
