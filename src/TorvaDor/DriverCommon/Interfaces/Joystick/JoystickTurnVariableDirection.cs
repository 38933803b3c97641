/*
 * Holds a variable-rotation joystick command as independent horizontal and vertical speeds. Each
 * is checked on assignment against a symmetric range from minus to plus the maximum speed, which
 * is fixed once by the constructor that the setters read.
 */
using System;
using TorvaDor.Interfaces.Joystick;

namespace TorvaDor.DriverCommon.Interfaces.Joystick
{
  /// <summary>
  /// Default implementation of IJoystickTurnVariableDirection
  /// </summary>
  public class JoystickTurnVariableDirection : IJoystickTurnVariableDirection
  {
    private double m_VerticalSpeed;
    private double m_HorizontalSpeed;
    /// <summary>
    /// Set only through the constructor and never checked there; with a maximum of 0 the only speed
    /// either axis accepts is 0.
    /// </summary>
    private double m_MaximumSpeed;

    /// <summary>
    /// Initializes a new instance of the <see cref="JoystickTurnVariableDirection"/> class.
    /// </summary>
    /// <param name="maximumSpeed">
    /// The maximum speed expected. Allows the Instrument to optimize the motor controller
    /// for the speed expected.
    /// </param>
    public JoystickTurnVariableDirection(double maximumSpeed)
    {
      MaximumSpeed = maximumSpeed;
    }

    /// <inheritdoc/>
    public JoystickTurnType Type => JoystickTurnType.VariableRotation;

    /// <inheritdoc/>
    public virtual double HorizontalSpeed
    {
      get { return m_HorizontalSpeed; }
      set
      {
        if (value > MaximumSpeed)
          throw new ArgumentOutOfRangeException(nameof(HorizontalSpeed),
            $"HorizontalSpeed must not be greater than maximum speed: {MaximumSpeed:0.000} rad/s.");
        // Both bounds are inclusive: with a maximum of 0.5, values from -0.5 to 0.5 pass, while
        // -0.6 throws here.
        if (value < -MaximumSpeed)
          throw new ArgumentOutOfRangeException(nameof(HorizontalSpeed),
            $"HorizontalSpeed must be greater than minimum speed: {-MaximumSpeed:0.000} rad/s.");
        // Reached only after both checks pass, so a rejected value leaves the previous speed in
        // place.
        m_HorizontalSpeed = value;
      }
    }

    /// <inheritdoc/>
    public virtual double VerticalSpeed
    {
      get { return m_VerticalSpeed; }
      set
      {
        if (value > MaximumSpeed)
          throw new ArgumentOutOfRangeException(nameof(VerticalSpeed),
            $"VerticalSpeed must not be greater than maximum speed: {MaximumSpeed:0.000} Radiant/s.");
        // Checked on its own, not as a combined magnitude with the horizontal speed, so both axes
        // may sit at the maximum together.
        if (value < -MaximumSpeed)
          throw new ArgumentOutOfRangeException(nameof(VerticalSpeed),
            $"VerticalSpeed must be greater than minimum speed: {-MaximumSpeed:0.000} Radiant/s.");
        m_VerticalSpeed = value;
      }
    }

    /// <inheritdoc/>
    public double MaximumSpeed
    {
      get { return m_MaximumSpeed; }
      private set { m_MaximumSpeed = value; }
    }
  }
}
