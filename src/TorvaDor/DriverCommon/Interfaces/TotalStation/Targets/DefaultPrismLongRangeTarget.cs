/*
 * A plain prism target of type PrismLongRange; its only behaviour is fixing that type in the
 * constructor.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismLongRangeTarget"/>.
  /// </summary>
  public class DefaultPrismLongRangeTarget : DefaultPrismTarget, IPrismLongRangeTarget
  {

    public DefaultPrismLongRangeTarget() : base(TargetType.PrismLongRange)
    { }
  }
}
