/*
 * Treats an instrument as an advanced prism target. It inherits working mode, lock state and the
 * supported-mode checks unchanged.
 */
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class InstrumentTarget : PrismAdvancedTarget, IInstrumentTarget, IPrismAdvancedTarget, IPrismTarget, ITarget
{
	public InstrumentTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}
}
