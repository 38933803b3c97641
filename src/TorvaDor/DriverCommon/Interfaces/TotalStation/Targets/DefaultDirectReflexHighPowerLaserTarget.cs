/*
 * A direct-reflex target of type DirectReflexHighPowerLaser with a laser offset fixed at
 * construction; its base constructor reports laser support as true.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IDirectReflexHighPowerLaserTarget"/> (type direct_reflex_high_power).
  /// </summary>
  public class DefaultDirectReflexHighPowerLaserTarget : DefaultDirectReflexTarget, IDirectReflexHighPowerLaserTarget
  {
    #region private Fields

    private double laserOffset;
    #endregion

    #region Constructor
    public DefaultDirectReflexHighPowerLaserTarget(double laserOffset)
      : base(TargetType.DirectReflexHighPowerLaser)
    {
      LaserOffset = laserOffset;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Private setter, so the offset cannot change after construction.
    /// </summary>
    public double LaserOffset { get { return laserOffset; } private set { laserOffset = value; } }
    #endregion
  }
}
