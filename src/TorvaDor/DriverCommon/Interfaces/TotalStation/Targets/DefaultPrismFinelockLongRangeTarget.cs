/*
 * A plain prism target of type PrismFineLockLongRange with no members beyond its type.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismFinelockLongRangeTarget"/>.
  /// </summary>
  public class DefaultPrismFinelockLongRangeTarget : DefaultPrismTarget, IPrismFinelockLongRangeTarget
  {
    /// <summary>
    /// The type is fixed here and no other constructor exists.
    /// </summary>
    public DefaultPrismFinelockLongRangeTarget() : base(TargetType.PrismFineLockLongRange)
    { }
  }
}
