using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IBrimetoMultiTrackMachineControlSwitchToTarget"/>
  /// </summary>
  public class DefaultBrimetoMultiTrackMachineControlSwitchToTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlSwitchToTarget
  {
    #region Fields
    /// <summary>
    /// This value is not set by the constructor; it stays at its default until Position is
    /// assigned.
    /// </summary>
    private SphericalAngles theLocation;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructs an instance of DefaultBrimetoMultiTrackMachineControlSwitchToTarget.
    /// </summary>
    public DefaultBrimetoMultiTrackMachineControlSwitchToTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                                                WorkingMode initialWorkingMode,
                                                                IEnumerable<int> supportedTargetIds,
                                                                int initialTargetId)
      : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackMachineControlSwitchTo)
    { }
    #endregion

    /// <summary>
    /// Gets or sets the position at which to switch when this target is in Brimeto Multi-Track Machine Control.
    /// </summary>
    public SphericalAngles Position
    {
      get { return theLocation; }
      // The position is stored without validation.
      set { theLocation = value; }
    }
  }
}
