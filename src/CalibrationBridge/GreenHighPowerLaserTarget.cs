/*
 * Exposes a green high-power laser target through a target proxy. Every property fetches the
 * laser-specific proxy view from the base ProxyObject on each access, so no value is cached here.
 * Two private mapping tables convert the public mode and state enums to and from their proxy
 * counterparts.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class GreenHighPowerLaserTarget : TargetBase, IGreenHighPowerLaserTarget, ITarget
{
	/// <summary>
	/// Pairs each public laser mode with its proxy mode. The same table serves the getter, which
	/// maps proxy to public, and the setter, which maps public to proxy.
	/// </summary>
	private class LaserModeMap : MappingTable<LaserModeMap, GreenHighPowerLaserMode, GreenHighPowerLaserModeProxy>
	{
		protected override void Fill()
		{
			Add(GreenHighPowerLaserMode.Off, GreenHighPowerLaserModeProxy.GPLM_Off);
			Add(GreenHighPowerLaserMode.Low, GreenHighPowerLaserModeProxy.GPLM_Low);
			Add(GreenHighPowerLaserMode.High, GreenHighPowerLaserModeProxy.GPLM_High);
		}
	}

	/// <summary>
	/// The state is only ever read, so this table is used only in the proxy-to-public direction.
	/// </summary>
	private class LaserStateMap : MappingTable<LaserStateMap, GreenHighPowerLaserState, GreenHighPowerLaserStateProxy>
	{
		protected override void Fill()
		{
			Add(GreenHighPowerLaserState.Ok, GreenHighPowerLaserStateProxy.GPLS_Ok);
			Add(GreenHighPowerLaserState.Overheat, GreenHighPowerLaserStateProxy.GPLS_Overheat);
			Add(GreenHighPowerLaserState.OverheatShutdown, GreenHighPowerLaserStateProxy.GPLS_OverheatShutdown);
			Add(GreenHighPowerLaserState.Service, GreenHighPowerLaserStateProxy.GPLS_Service);
		}
	}

	protected internal GreenHighPowerLaserTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}

	public GreenHighPowerLaserMode LaserMode
	{
		get
		{
			return MappingTable<LaserModeMap, GreenHighPowerLaserMode, GreenHighPowerLaserModeProxy>.Map.MapValueToKey(ITargetProxy.getGreenHighPowerLaserTarget(base.ProxyObject).getLaserMode());
		}
		set
		{
			ITargetProxy.getGreenHighPowerLaserTarget(base.ProxyObject).setLaserMode(MappingTable<LaserModeMap, GreenHighPowerLaserMode, GreenHighPowerLaserModeProxy>.Map.MapKeyToValue(value));
		}
	}

	/// <summary>
	/// Distance goes straight to and from the proxy, with no conversion or range check.
	/// </summary>
	public double Distance
	{
		get
		{
			return ITargetProxy.getGreenHighPowerLaserTarget(base.ProxyObject).getDistance();
		}
		set
		{
			ITargetProxy.getGreenHighPowerLaserTarget(base.ProxyObject).setDistance(value);
		}
	}

	public GreenHighPowerLaserState State
	{
		get
		{
			return MappingTable<LaserStateMap, GreenHighPowerLaserState, GreenHighPowerLaserStateProxy>.Map.MapValueToKey(ITargetProxy.getGreenHighPowerLaserTarget(base.ProxyObject).getState());
		}
		private set
		{
		}
	}
}
