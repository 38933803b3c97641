/*
 * Adds a target lock mode to an advanced prism target. Reads map the proxy value back to the
 * public enum. Writes are first checked against the lock modes the proxy reports as supported, and
 * only then mapped and sent on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class Prism360DegreeTarget : PrismAdvancedTarget, IPrism360DegreeTarget, IPrismAdvancedTarget, IPrismTarget, ITarget
{
	private class LockModeMap : MappingTable<LockModeMap, Prism360DegreeTargetLockMode, Prism360DegreeTargetLockModeProxy>
	{
		protected override void Fill()
		{
			Add(Prism360DegreeTargetLockMode.Active, Prism360DegreeTargetLockModeProxy.PTLM_Active);
			Add(Prism360DegreeTargetLockMode.ShortRangeOptimization, Prism360DegreeTargetLockModeProxy.PTLM_ShortRangeOptimization);
		}
	}

	protected internal Prism360DegreeTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}

	public Prism360DegreeTargetLockMode TargetLockMode
	{
		get
		{
			return MappingTable<LockModeMap, Prism360DegreeTargetLockMode, Prism360DegreeTargetLockModeProxy>.Map.MapValueToKey(ITargetProxy.getPrism360DegreeTarget(base.ProxyObject).getTargetLockMode());
		}
		set
		{
			// Example: if the proxy lists only PTLM_Active, setting ShortRangeOptimization throws
			// here and the proxy setter is never reached.
			if (!IsSupportedLockMode(value))
			{
				throw new ArgumentException("Value is not in list of supported target lock modes.", "value");
			}
			ITargetProxy.getPrism360DegreeTarget(base.ProxyObject).setTargetLockMode(MappingTable<LockModeMap, Prism360DegreeTargetLockMode, Prism360DegreeTargetLockModeProxy>.Map.MapKeyToValue(value));
		}
	}

	/// <summary>
	/// The proxy is queried once per call, but Select is lazy, so items are mapped only when the
	/// result is enumerated.
	/// </summary>
	public IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes()
	{
		return ITargetProxy.getPrism360DegreeTarget(base.ProxyObject).listSupportedTargetLockModes().Select((Prism360DegreeTargetLockModeProxy lockMode) => MappingTable<LockModeMap, Prism360DegreeTargetLockMode, Prism360DegreeTargetLockModeProxy>.Map.MapValueToKey(lockMode));
	}

	public bool IsSupportedLockMode(Prism360DegreeTargetLockMode lockMode)
	{
		// Asks the proxy afresh on every check, so the answer follows the instrument's current
		// list.
		return ListSupportedTargetLockModes().Contains(lockMode);
	}
}
