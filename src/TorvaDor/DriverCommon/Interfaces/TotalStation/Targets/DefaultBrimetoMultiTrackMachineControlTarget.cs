using System.Collections.Generic;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    ///     Represents a Brimeto machine control MultiTrack target. 
    /// </summary>
    /// <seealso cref="DefaultPrismIdTarget" />
    /// <seealso cref="IBrimetoMultiTrackMachineControlTarget" />
    public class DefaultBrimetoMultiTrackMachineControlTarget : DefaultPrismIdTarget, IBrimetoMultiTrackMachineControlTarget
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="supportedWorkingModes">Supported target working modes.</param>
        /// <param name="initialWorkingMode">Initial target working mode.</param>
        /// <param name="supportedTargetIds">Supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        public DefaultBrimetoMultiTrackMachineControlTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId)
            : base(supportedWorkingModes, initialWorkingMode,  supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrackMachineControl)
        {
        }
    }
}
