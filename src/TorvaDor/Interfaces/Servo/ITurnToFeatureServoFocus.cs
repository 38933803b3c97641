namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Focus on the given slope distance while turning.
    /// </summary>
    public interface ITurnToFeatureServoFocus : ITurnToFeature
    {
        double SlopeDistance { get; set; }
    }
}
