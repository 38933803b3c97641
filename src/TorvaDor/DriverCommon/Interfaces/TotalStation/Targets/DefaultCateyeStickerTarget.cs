using System.Collections.Generic;

using TorvaDor.DriverCommon.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
	/// <summary>
	/// Default implementation of a catseye prism sticker target.
	/// </summary>
	/// <seealso cref="ICateyeStickerTarget"/>
	public class DefaultCateyeStickerTarget : DefaultPrismAdvancedTarget, ICateyeStickerTarget
	{
		/// <summary>
		/// Instance constructor.
		/// </summary>
		public DefaultCateyeStickerTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode) :
			base(supportedWorkingModes, initialWorkingMode, TargetType.CateyeSticker)
		{ }
	}
}
