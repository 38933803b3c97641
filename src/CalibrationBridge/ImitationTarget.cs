/*
 * Wraps a target proxy as an imitation target and adds no members beyond what TargetBase provides.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class ImitationTarget : TargetBase, IImitationTarget, ITarget
{
	public ImitationTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}
}
