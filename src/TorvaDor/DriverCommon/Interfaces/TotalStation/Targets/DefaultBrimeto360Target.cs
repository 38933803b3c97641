using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IBrimeto360Target"/>.
  /// </summary>
  public class DefaultBrimeto360Target : DefaultPrismIdTarget, IBrimeto360Target
  {
    #region Fields
    private readonly Brimeto360CheckIdMode[] supportedCheckIdModes;
    private Brimeto360CheckIdMode checkIdMode;
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new DefaultBrimeto360 Target.
    /// </summary>
    /// <param name="supportedWorkingModes">The supported working modes.</param>
    /// <param name="initialWorkingMode">The initial working mode.</param>
    /// <param name="supportedTargetIds">The supported target ids.</param>
    /// <param name="initialTargetId">The initial target id.</param>
    /// <param name="supportedCheckIdModes">The supported check id modes.</param>
    /// <param name="initialCheckIdMode">The initial check id mode.</param>
    public DefaultBrimeto360Target(IEnumerable<WorkingMode> supportedWorkingModes,
                                   WorkingMode initialWorkingMode,
                                   IEnumerable<int> supportedTargetIds,
                                   int initialTargetId,
                                   Brimeto360CheckIdMode[] supportedCheckIdModes,
                                   Brimeto360CheckIdMode initialCheckIdMode)
      : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.Brimeto360)
    {
      // The array is assigned before CheckIdMode is set, because the setter checks membership in
      // it.
      this.supportedCheckIdModes = supportedCheckIdModes;
      CheckIdMode = initialCheckIdMode;
    }
    #endregion

    #region Properties
    public Brimeto360CheckIdMode CheckIdMode
    {
      get { return checkIdMode; }
      set
      {
        // A check ID mode outside the supported array throws ArgumentException.
        if (!supportedCheckIdModes.Contains(value))
        {
          throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
        }
        checkIdMode = value;
      }
    }
    #endregion

    /// <summary>
    /// Returns the supported check id modes.
    /// </summary>
    /// <returns>A list of <see cref="Brimeto360CheckIdMode"/></returns>
    public IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes()
    {
      // The caller receives the stored array itself, so a cast would expose it to change.
      return supportedCheckIdModes;
    }
  }
}
