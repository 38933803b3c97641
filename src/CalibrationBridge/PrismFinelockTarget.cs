/*
 * A finelock prism target built on PrismTarget; it adds nothing beyond forwarding the proxy and
 * target type.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class PrismFinelockTarget : PrismTarget, IPrismFinelockTarget, IPrismTarget, ITarget
{
	protected internal PrismFinelockTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}
}
