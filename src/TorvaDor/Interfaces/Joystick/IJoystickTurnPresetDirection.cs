namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// A turn in one of eight directions at a speed (rad/s) from 0 to the maximum speed.
    /// </summary>
    public interface IJoystickTurnPresetDirection : IJoystickTurn
    {
        DirectionPreset Preset { get; set; }

        double Speed { get; set; }

        double MaximumSpeed { get; }
    }
}
