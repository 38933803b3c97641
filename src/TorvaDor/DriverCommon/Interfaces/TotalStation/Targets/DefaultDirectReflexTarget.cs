/*
 * Direct-reflex target holding a laser-supported flag and a laser-pointer switch; subclasses pass
 * their own TargetType through the internal constructors.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IDirectReflexTarget"/> (type direct_reflex).
  /// </summary>
  public class DefaultDirectReflexTarget : DefaultTargetBase, IDirectReflexTarget
  {
    #region private Fields
    private bool useLaserPointer;
    private bool isLaserSupported;
    #endregion

    #region Constructor
    /// <summary>
    /// Chains to type DirectReflex with laser support true.
    /// </summary>
    public DefaultDirectReflexTarget() : this(TargetType.DirectReflex)
    {
    }
    /// <summary>
    /// Defaults laser support to true for subclasses that supply only their type.
    /// </summary>
    internal DefaultDirectReflexTarget(TargetType type) : this(type, true)
    {
    }

    public DefaultDirectReflexTarget(bool isLaserSupported) : this(TargetType.DirectReflex, isLaserSupported)
    {
    }

    internal DefaultDirectReflexTarget(TargetType type, bool isLaserSupported) : base(type)
    {
      IsLaserSupported = isLaserSupported;
    }
    #endregion

    #region Properties
    public bool UseLaserPointer { get { return useLaserPointer; } set { useLaserPointer = value; } }
    /// <summary>
    /// Both flags are set independently; UseLaserPointer is not checked against IsLaserSupported.
    /// </summary>
    public bool IsLaserSupported { get { return isLaserSupported; } set { isLaserSupported = value; } }
    #endregion
  }
}
