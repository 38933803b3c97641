/*
 * Prism target that adds a numeric target ID restricted to a supported set, layered on the
 * working-mode checks and state of DefaultPrismAdvancedTarget. Subclasses supply their own
 * TargetType through the internal constructor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrismIdTarget"/>.
  /// </summary>
  public class DefaultPrismIdTarget : DefaultPrismAdvancedTarget, IPrismIdTarget
  {
    #region Fields
    /// <summary>
    /// Kept as the caller's sequence, not a copy; it is enumerated on each TargetId set.
    /// </summary>
    private readonly IEnumerable<int> supportedTargetIds;
    private int targetId;
    #endregion

    #region Constructors
    public DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                WorkingMode initialWorkingMode,
                                IEnumerable<int> supportedTargetIds,
                                int initialTargetId)
      : this(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.PrismIdType)
    {
    }

    /// <summary>
    /// The base constructor runs first, so an unsupported working mode throws before the target ID
    /// is checked.
    /// </summary>
    internal DefaultPrismIdTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                  WorkingMode initialWorkingMode,
                                  IEnumerable<int> supportedTargetIds,
                                  int initialTargetId,
                                  TargetType type)
      : base(supportedWorkingModes, initialWorkingMode, type)
    {
      this.supportedTargetIds = supportedTargetIds;
      // Validated against the list stored just above; with IDs {1, 2, 3} an initial ID of 4 throws
      // ArgumentException.
      TargetId = initialTargetId;
    }
    #endregion

    #region Properties
    public int TargetId
    {
      get { return targetId; }
      set
      {
        if (!supportedTargetIds.Contains(value))
        {
          throw new ArgumentException("Value is not in list of supported target ID's.", "value");
        }
        targetId = value;
      }
    }
    #endregion

    public IEnumerable<int> ListSupportedTargetIds()
    {
      return supportedTargetIds;
    }
  }
}
