using System;
using TorvaDor.Interfaces.Joystick;

namespace TorvaDor.DriverCommon.Interfaces.Joystick
{
  /// <summary>
  /// Default implementation of IJoystickTurnPresetDirection
  /// </summary>
  public class JoystickTurnPresetDirection : IJoystickTurnPresetDirection
  {

    private double m_Speed;
    private DirectionPreset m_Preset;
    private double m_MaximumSpeed;

    /// <summary>
    /// Initializes a new instance of the <see cref="JoystickTurnPresetDirection"/> class.
    /// </summary>
    /// <param name="maximumSpeed">
    /// The maximum speed expected. Allows the Instrument to optimize the motor controller
    /// for the speed expected.
    /// </param>
    public JoystickTurnPresetDirection(double maximumSpeed)
    {
      // The limit is fixed once at construction and has no range check of its own. Speed checks
      // are measured against whatever value is given here.
      MaximumSpeed = maximumSpeed;
    }

    /// <inheritdoc/>
    public JoystickTurnType Type => JoystickTurnType.FixedRotation;

    /// <inheritdoc/>
    public virtual DirectionPreset Preset
    { 
      get => m_Preset;
      set => m_Preset = value;
    }

    /// <inheritdoc/>
    public virtual double Speed
    {
      get { return m_Speed; }
      set
      {
        // Allowed range is 0 to MaximumSpeed inclusive, in rad/s. For example, with a maximum of
        // 0.5 a value of 0.5 is accepted and 0.501 throws. The direction comes from Preset, so
        // speed carries no sign.
        if (value > MaximumSpeed)
          throw new ArgumentOutOfRangeException(nameof(Speed),
            $"Speed must not be greater than maximum speed: {MaximumSpeed:0.000} rad/s.");
        // Zero is allowed. Only negative values throw here.
        if (value < 0.0)
          throw new ArgumentOutOfRangeException(nameof(Speed),
            $"Speed must be greater than minimum speed: {0.0:0.000} rad/s.");
        // This is reached only after both checks pass, so a rejected value leaves the previous
        // speed in place.
        m_Speed = value;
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
