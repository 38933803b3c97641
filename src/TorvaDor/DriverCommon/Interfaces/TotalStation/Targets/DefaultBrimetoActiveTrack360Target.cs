/*
 * Models an ActiveTrack360-type target that adds nothing of its own, reusing the working-mode and
 * target-ID checks of DefaultPrismIdTarget.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IBrimetoActiveTrack360Target"/>.
  /// </summary>
  public class DefaultBrimetoActiveTrack360Target : DefaultPrismIdTarget, IBrimetoActiveTrack360Target
  {
    /// <summary>
    /// The base chain validates the working mode first, then the target ID; either one missing from
    /// its supported list makes construction throw ArgumentException.
    /// </summary>
    public DefaultBrimetoActiveTrack360Target(IEnumerable<WorkingMode> supportedWorkingModes,
                                              WorkingMode initialWorkingMode,
                                              IEnumerable<int> supportedTargetIds,
                                              int initialTargetId)
      : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.ActiveTrack360)
    { }
  }
}
