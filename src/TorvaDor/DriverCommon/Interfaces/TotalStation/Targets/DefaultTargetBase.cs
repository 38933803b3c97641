/*
 * Abstract root of the targets, holding only the TargetType, which each subclass passes down its
 * constructor chain.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// The base class for shared functionality of targets.
  /// </summary>
  public abstract class DefaultTargetBase : ITarget
  {
    #region Fields
    private TargetType theType;
    #endregion

    #region Constructor
    protected DefaultTargetBase(TargetType type)
    {
      TargetType = type;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Private setter, so the type is fixed once the constructor sets it.
    /// </summary>
    public TargetType TargetType { get { return theType; } private set { theType = value; } }
    #endregion
  }
}
