namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Where to turn to.
    /// </summary>
    public interface ITurnToParameter
    {
        TurnToParameterType Type { get; }
    }
}
