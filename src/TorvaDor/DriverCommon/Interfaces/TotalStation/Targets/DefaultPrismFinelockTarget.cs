/*
 * A plain prism target of type PrismFinelock; it adds no state beyond the type set by its
 * constructor.
 */
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismFinelockTarget"/>.
  /// </summary>
  public class DefaultPrismFinelockTarget : DefaultPrismTarget, IPrismFinelockTarget
  { 
      public DefaultPrismFinelockTarget() : base(TargetType.PrismFinelock)
    { }
  }
}
