/*
 * Adds a numeric target identifier to an advanced prism target, read and written directly through
 * the proxy.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace CalibrationBridge;

internal class PrismIdTarget : PrismAdvancedTarget, IPrismIdTarget, IPrismAdvancedTarget, IPrismTarget, ITarget
{
	protected internal PrismIdTarget(ITargetProxy proxy, TargetType targetType)
		: base(proxy, targetType)
	{
	}

	public int TargetId
	{
		get
		{
			return ITargetProxy.getPrismIdTarget(base.ProxyObject).getTargetId();
		}
		set
		{
			// The id is sent without any check against ListSupportedTargetIds.
			ITargetProxy.getPrismIdTarget(base.ProxyObject).setTargetId(value);
		}
	}

	public IEnumerable<int> ListSupportedTargetIds()
	{
		// ToList copies the ids, so the result is a snapshot.
		return ITargetProxy.getPrismIdTarget(base.ProxyObject).listSupportedTargetIds().ToList();
	}
}
