/*
 * Base class for advanced prism targets. It exposes working mode and lock state through the target
 * proxy and uses two private mapping tables to translate the enums in both directions. Setting the
 * working mode first asks the proxy for its supported modes and maps them. Any value outside that
 * list is rejected with an ArgumentException before the proxy setter is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class PrismAdvancedTarget : TargetBase, IPrismAdvancedTarget, IPrismTarget, ITarget
{
	private class WorkingModeMap : MappingTable<WorkingModeMap, WorkingMode, WorkingModeProxy>
	{
		protected override void Fill()
		{
			Add(WorkingMode.Autolock, WorkingModeProxy.WM_Autolock);
			Add(WorkingMode.Manual, WorkingModeProxy.WM_Manual);
			Add(WorkingMode.Searchlock, WorkingModeProxy.WM_Searchlock);
		}
	}

	/// <summary>
	/// Used only to read State, in the proxy-to-public direction.
	/// </summary>
	private class TargetStateMap : MappingTable<TargetStateMap, TargetState, TargetStateProxy>
	{
		protected override void Fill()
		{
			Add(TargetState.Locked, TargetStateProxy.TS_Locked);
			Add(TargetState.Unlocked, TargetStateProxy.TS_Unlocked);
		}
	}

	protected internal PrismAdvancedTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}

	public WorkingMode WorkingMode
	{
		get
		{
			return MappingTable<WorkingModeMap, WorkingMode, WorkingModeProxy>.Map.MapValueToKey(ITargetProxy.getPrismAdvancedTarget(base.ProxyObject).getWorkingMode());
		}
		set
		{
			if (!IsSupported(value))
			{
				throw new ArgumentException("Value is not in list of supported working modes.", "value");
			}
			ITargetProxy.getPrismAdvancedTarget(base.ProxyObject).setWorkingMode(MappingTable<WorkingModeMap, WorkingMode, WorkingModeProxy>.Map.MapKeyToValue(value));
		}
	}

	public TargetState State => MappingTable<TargetStateMap, TargetState, TargetStateProxy>.Map.MapValueToKey(ITargetProxy.getPrismAdvancedTarget(base.ProxyObject).getState());

	/// <summary>
	/// Queries the proxy once per call; the returned sequence maps its items lazily as it is
	/// enumerated.
	/// </summary>
	public IEnumerable<WorkingMode> ListSupportedWorkingModes()
	{
		return ITargetProxy.getPrismAdvancedTarget(base.ProxyObject).listSupportedWorkingModes().Select((WorkingModeProxy workingMode) => MappingTable<WorkingModeMap, WorkingMode, WorkingModeProxy>.Map.MapValueToKey(workingMode));
	}

	public bool IsSupported(WorkingMode workingMode)
	{
		// Contains stops at the first matching item, so later modes are not mapped.
		return ListSupportedWorkingModes().Contains(workingMode);
	}
}
