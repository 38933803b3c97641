/*
 * Prism target with a working mode limited to a supported list and a state that starts as
 * TurnedOff. Subclasses pass their TargetType through the internal constructor and inherit the
 * validation; ListSupportedWorkingModes, IsSupported and the WorkingMode setter all read the same
 * stored sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismAdvancedTarget"/>.
  /// </summary>
  public class DefaultPrismAdvancedTarget : DefaultPrismTarget, IPrismAdvancedTarget
  {
    #region Fields
    /// <summary>
    /// Stored as given, not copied, so later changes to the caller's collection or a lazy query
    /// affect every check.
    /// </summary>
    private readonly IEnumerable<WorkingMode> supportedWorkingModes;
    private WorkingMode theWorkingMode;
    private TargetState state;
    #endregion

    #region Constructors
    public DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                      WorkingMode initialWorkingMode)
      : this(supportedWorkingModes, initialWorkingMode, TargetType.PrismAdvanced)
    {
      State = TargetState.TurnedOff;
    }

    internal DefaultPrismAdvancedTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                        WorkingMode initialWorkingMode, TargetType type)
      : base(type)
    {
      State = TargetState.TurnedOff;
      this.supportedWorkingModes = supportedWorkingModes;
      // Runs after the list is stored so the setter can validate; an initial mode outside it makes
      // the constructor throw ArgumentException.
      WorkingMode = initialWorkingMode;
    }
    #endregion

    #region Properties
    public WorkingMode WorkingMode
    {
      get { return theWorkingMode; }
      set
      {
        if (!supportedWorkingModes.Contains(value))
        {
          throw new ArgumentException("Value is not in list of supported working modes.", "value");
        }
        theWorkingMode = value;
      }
    }
    public TargetState State { get { return state; } private set { state = value; } }
    #endregion

    #region Public methods

    public IEnumerable<WorkingMode> ListSupportedWorkingModes()
    {
      return supportedWorkingModes;
    }

    /// <summary>
    /// Accepts any state without validation; being virtual, a subclass may override it.
    /// </summary>
    public virtual void SetState(TargetState state)
    {
      State = state;
    }

    public bool IsSupported(WorkingMode workingMode)
    {
      // Same membership test as the WorkingMode setter, but returns false instead of throwing.
      return ListSupportedWorkingModes().Contains(workingMode);
    }
    #endregion
  }
}
