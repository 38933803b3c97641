/*
 * An Instrument-type target that reuses the working-mode validation and TurnedOff starting state
 * of DefaultPrismAdvancedTarget.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;
namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IInstrumentTarget"/>.
  /// </summary>
  public class DefaultInstrumentTarget : DefaultPrismAdvancedTarget, IInstrumentTarget
  {
    /// <summary>
    /// Throws ArgumentException if the initial mode is not among the supported ones.
    /// </summary>
    public DefaultInstrumentTarget(IEnumerable<WorkingMode> supportedWorkingModes,
        WorkingMode initialWorkingMode)
      : base(supportedWorkingModes, initialWorkingMode, TargetType.Instrument)
    { }
  }
}
