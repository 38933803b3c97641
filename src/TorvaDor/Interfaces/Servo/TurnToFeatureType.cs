namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Kinds of turn features.
    /// </summary>
    public enum TurnToFeatureType
    {
        Speed,
        DualSpeed,
        ServoFocus
    }
}
