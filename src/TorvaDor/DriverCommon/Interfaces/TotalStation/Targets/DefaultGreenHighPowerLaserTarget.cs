/*
 * Holds a green high-power laser's mode and distance, which callers may change freely, plus a
 * state that changes only through SetState.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IGreenHighPowerLaserTarget"/>.
  /// </summary>
  public class DefaultGreenHighPowerLaserTarget : DefaultTargetBase, IGreenHighPowerLaserTarget
  {
    #region Fields
    private GreenHighPowerLaserMode laserMode;
    private double distance;
    private GreenHighPowerLaserState state;
    #endregion

    public DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode mode, double distance)
      : base(TargetType.GreenHighPowerLaser)
    {
      LaserMode = mode;
      Distance = distance;
    }

    /// <summary>
    /// The only way to change State, as its setter is private; until called, State holds the enum's
    /// default value.
    /// </summary>
    public void SetState(GreenHighPowerLaserState state)
    {
      State = state;
    }

    public GreenHighPowerLaserMode LaserMode { get { return laserMode; } set { laserMode = value; } }

    public double Distance { get { return distance; } set { distance = value; } }
    public GreenHighPowerLaserState State { get { return state; } private set { state = value; } }
  }
}
