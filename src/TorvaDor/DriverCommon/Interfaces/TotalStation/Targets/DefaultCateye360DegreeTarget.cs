using System.Collections.Generic;

using TorvaDor.DriverCommon.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Default implementation of a catseye 360° target.
	/// </summary>
	/// <seealso cref="ICateye360DegreeTarget"/>
	public class DefaultCateye360DegreeTarget : DefaultPrismAdvancedTarget, 
	ICateye360DegreeTarget
	{
		/// <summary>
		/// Instance constructor.
		/// </summary>
		public DefaultCateye360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes, 
											WorkingMode initialWorkingMode) :
			base(supportedWorkingModes, initialWorkingMode, TargetType.Cateye360Degree)
		{ }
	}
}
