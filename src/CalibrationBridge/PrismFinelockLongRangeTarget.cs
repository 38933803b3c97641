/*
 * A long-range finelock prism target built on PrismTarget; it adds no members and only forwards
 * its constructor arguments.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class PrismFinelockLongRangeTarget : PrismTarget, IPrismFinelockLongRangeTarget, IPrismFinelockTarget, IPrismTarget, ITarget
{
	protected internal PrismFinelockLongRangeTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}
}
