using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    ///     Represents a Brimeto passive MultiTrack target. 
    /// </summary>
    /// <seealso cref="DefaultPrismAdvancedTarget" />
    /// <seealso cref="IBrimetoMultiTrackPassiveTarget" />
    public class DefaultBrimetoMultiTrackPassiveTarget : DefaultPrismAdvancedTarget, IBrimetoMultiTrackPassiveTarget
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="supportedWorkingModes">Supported target working modes.</param>
        /// <param name="initialWorkingMode">Initial target working mode.</param>
        public DefaultBrimetoMultiTrackPassiveTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode)
            : base(supportedWorkingModes, initialWorkingMode, TargetType.BrimetoMultiTrackPassive)
        {
        }
    }
}
