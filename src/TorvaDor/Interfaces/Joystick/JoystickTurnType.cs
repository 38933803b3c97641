namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// Kinds of joystick turns. The names of the older interface versions stand for the same kinds.
    /// </summary>
    public enum JoystickTurnType
    {
        PresetDirection,
        VariableDirection,
        FixedRotation = PresetDirection,
        PresetSpeed = PresetDirection,
        Turn = PresetDirection,
        SsiJstTurnPresetDirection = PresetDirection,
        VariableRotation = VariableDirection,
        VariableSpeed = VariableDirection,
        Direction = VariableDirection
    }
}
