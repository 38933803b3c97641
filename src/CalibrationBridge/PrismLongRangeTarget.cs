/*
 * A long-range prism target built on PrismTarget; it adds no members and only forwards its
 * constructor arguments.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class PrismLongRangeTarget : PrismTarget, IPrismLongRangeTarget, IPrismTarget, ITarget
{
	protected internal PrismLongRangeTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}
}
