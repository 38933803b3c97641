using TorvaDor.Interfaces.Joystick;

namespace TorvaDor.DriverCommon.Interfaces.Joystick
{
  /// <summary>
  /// Default implementation of IJoystickTurn
  /// </summary>
  public class JoystickTurn : IJoystickTurn
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="JoystickTurn"/> class.
    /// </summary>
    /// <param name="type">Type of the joystick turn.</param>
    public JoystickTurn(JoystickTurnType type)
    {
      // Set only here. The turn type stays fixed for the life of the instance.
      Type = type;
    }

    /// <inheritdoc/>
    public JoystickTurnType Type { get; private set; }
  }
}
