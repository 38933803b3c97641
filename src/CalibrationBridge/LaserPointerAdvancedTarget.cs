/*
 * Exposes the operation mode of an advanced laser pointer target. A private mapping table converts
 * between the public mode enum and the proxy enum on every read and write. Nothing is cached, so
 * each access goes back to the proxy.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class LaserPointerAdvancedTarget : TargetBase, ILaserPointerAdvancedTarget, ITarget
{
	private class OperationModeMap : MappingTable<OperationModeMap, LaserPointerOperationMode, LaserPointerOperationModeProxy>
	{
		protected override void Fill()
		{
			Add(LaserPointerOperationMode.Off, LaserPointerOperationModeProxy.LPOM_Off);
			Add(LaserPointerOperationMode.LowLight, LaserPointerOperationModeProxy.LPOM_LowLight);
			Add(LaserPointerOperationMode.Standard, LaserPointerOperationModeProxy.LPOM_Standard);
			Add(LaserPointerOperationMode.ExtendedRangeFlashing, LaserPointerOperationModeProxy.LPOM_ExtendedRangeFlashing);
		}
	}

	protected internal LaserPointerAdvancedTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}

	public LaserPointerOperationMode OperationMode
	{
		get
		{
			return MappingTable<OperationModeMap, LaserPointerOperationMode, LaserPointerOperationModeProxy>.Map.MapValueToKey(ITargetProxy.getLaserPointerAdvancedTarget(base.ProxyObject).getLaserPointerAdvancedOperationMode());
		}
		set
		{
			// Unlike the prism working-mode setter, this setter makes no supported-mode check; the
			// mapped value goes to the proxy as given.
			ITargetProxy.getLaserPointerAdvancedTarget(base.ProxyObject).setLaserPointerAdvancedOperationMode(MappingTable<OperationModeMap, LaserPointerOperationMode, LaserPointerOperationModeProxy>.Map.MapKeyToValue(value));
		}
	}
}
