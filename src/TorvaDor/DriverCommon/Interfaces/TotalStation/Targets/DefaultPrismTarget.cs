/*
 * Simple prism target of type Prism; the internal constructor lets subclasses substitute their own
 * TargetType.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismTarget"/>.
  /// </summary>
  public class DefaultPrismTarget : DefaultTargetBase, IPrismTarget
  {
      public DefaultPrismTarget() : base(TargetType.Prism)
    { }
    internal DefaultPrismTarget(TargetType type) : base(type)
    { }
  }
}
