using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default Implementation for <see cref="IReflectiveFoilStickerTarget"/>
  /// </summary>
  public class DefaultReflectiveFoilStickerTarget : DefaultPrismAdvancedTarget, IReflectiveFoilStickerTarget
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="supportedWorkingModes">list of supported working modes</param>
    /// <param name="initialWorkingMode">default working mode</param>
    public DefaultReflectiveFoilStickerTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                              WorkingMode initialWorkingMode)
      : base(supportedWorkingModes, initialWorkingMode, TargetType.ReflectiveFoilSticker)
    { }
  }
}
