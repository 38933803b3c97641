/*
 * A Prism360Degree target that adds a lock mode restricted to a supported list given at
 * construction, on top of the working-mode checks of DefaultPrismAdvancedTarget.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
  /// <summary>
  /// Default implementation for <see cref="IPrism360DegreeTarget"/>.
  /// </summary>
  public class DefaultPrism360DegreeTarget : DefaultPrismAdvancedTarget, IPrism360DegreeTarget
  {
    /// <summary>
    /// The sequence passed in is kept by reference, so a lazy query is re-run on every check and
    /// listing.
    /// </summary>
    private readonly IEnumerable<Prism360DegreeTargetLockMode> supportedPrism360DegreeLockModes;
    private Prism360DegreeTargetLockMode prismDegreeLockMode;

    public DefaultPrism360DegreeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                       WorkingMode initialWorkingMode,
                                       IEnumerable<Prism360DegreeTargetLockMode> supportedPrism360DegreeLockModes,
                                       Prism360DegreeTargetLockMode initialTargetLockMode)
      : base(supportedWorkingModes, initialWorkingMode, TargetType.Prism360Degree)
    {
      this.supportedPrism360DegreeLockModes = supportedPrism360DegreeLockModes;
      // Must follow storing the supported list; with a null list the check throws
      // ArgumentNullException.
      TargetLockMode = initialTargetLockMode;
    }

    public Prism360DegreeTargetLockMode TargetLockMode
    {
      get { return prismDegreeLockMode; }
      set
      {
        // Copies the supported sequence into a list on each set before testing membership; a mode
        // outside it throws ArgumentException and leaves the current mode unchanged.
        if (!supportedPrism360DegreeLockModes.ToList().Contains(value))
        {
          throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
        }
        prismDegreeLockMode = value;
      }
    }

    public IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes()
    {
      return supportedPrism360DegreeLockModes;
    }
  }
}
