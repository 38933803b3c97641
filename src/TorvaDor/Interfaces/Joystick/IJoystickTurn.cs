namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// A joystick turn.
    /// </summary>
    public interface IJoystickTurn
    {
        JoystickTurnType Type { get; }
    }
}
