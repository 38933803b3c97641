/*
 * Models a target whose type is fixed to Brimeto360Passive, reusing the working-mode validation
 * and TurnedOff starting state of DefaultPrismAdvancedTarget.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IBrimeto360PassiveTarget"/>.
  /// </summary>
  public class DefaultBrimeto360PassiveTarget : DefaultPrismAdvancedTarget, IBrimeto360PassiveTarget
  {
    /// <summary>
    /// Throws ArgumentException if the initial working mode is not in the supported list.
    /// </summary>
    public DefaultBrimeto360PassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode)
      : base(supportedWorkingModes, initialWorkingMode, TargetType.Brimeto360Passive)
    { }
  }
}
