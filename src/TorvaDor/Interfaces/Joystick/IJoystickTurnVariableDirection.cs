namespace TorvaDor.Interfaces.Joystick
{
    /// <summary>
    /// A turn at horizontal and vertical speeds (rad/s) within plus or minus the maximum speed.
    /// </summary>
    public interface IJoystickTurnVariableDirection : IJoystickTurn
    {
        double HorizontalSpeed { get; set; }

        double VerticalSpeed { get; set; }

        double MaximumSpeed { get; }
    }
}
