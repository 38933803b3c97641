using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    ///     Represents a Brimeto MultiTrack target. 
    /// </summary>
    /// <seealso cref="DefaultPrismIdTarget" />
    /// <seealso cref="IBrimetoMultiTrackTarget" />
    public class DefaultBrimetoMultiTrackTarget : DefaultPrismIdTarget, IBrimetoMultiTrackTarget
    {
        #region Fields

        private readonly IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes;
        private BrimetoMultiTrackCheckIdMode checkIdMode;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="supportedWorkingModes">Supported target working modes.</param>
        /// <param name="initialWorkingMode">Initial target working mode.</param>
        /// <param name="supportedTargetIds">Supported target IDs.</param>
        /// <param name="initialTargetId">Initial target ID.</param>
        /// <param name="supportedCheckIdModes">Supported check target ID modes.</param>
        /// <param name="initialCheckIdMode">Initial check target ID mode.</param>
        public DefaultBrimetoMultiTrackTarget(IEnumerable<WorkingMode> supportedWorkingModes, WorkingMode initialWorkingMode, IEnumerable<int> supportedTargetIds, int initialTargetId, IEnumerable<BrimetoMultiTrackCheckIdMode> supportedCheckIdModes, BrimetoMultiTrackCheckIdMode initialCheckIdMode)
            : base(supportedWorkingModes, initialWorkingMode, supportedTargetIds, initialTargetId, TargetType.BrimetoMultiTrack)
        {
            // The supplied sequence is kept as given, not copied, so later changes to it change
            // what the setter accepts.
            this.supportedCheckIdModes = supportedCheckIdModes;
            // Goes through the property setter, so the initial mode must be in
            // supportedCheckIdModes or the constructor throws; it must run after that list is kept, because
            // the setter reads that list.
            CheckIdMode = initialCheckIdMode;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the check target ID mode.
        /// 
        ///     The check target ID mode in effect when measuring in super high accuracy (DR-STD) mode.
        /// </summary>
        /// <value>
        ///     Check target ID mode.
        /// </value>
        /// <exception cref="ArgumentException">
        ///     Value is not in list of supported check target ID modes.
        /// </exception>
        public BrimetoMultiTrackCheckIdMode CheckIdMode
        {
            get
            {
                return checkIdMode;
            }
            set
            {
                // Contains is a linear LINQ scan that enumerates the sequence on every set; a null
                // list throws ArgumentNullException here.
                if (!supportedCheckIdModes.Contains(value))
                {
                    // The field keeps its old value when this throws.
                    throw new ArgumentException("Value is not in list of supported check target ID modes.", "value");
                }

                checkIdMode = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Enumerates all supported check target ID modes.
        /// </summary>
        /// <returns>
        ///     <see cref="BrimetoMultiTrackCheckIdMode" /> enumeration containing the supported check target ID modes..
        /// </returns>
        public IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes()
        {
            // Returns the same sequence the constructor received, so callers see the same instance
            // the setter checks against.
            return supportedCheckIdModes;
        }

        #endregion
    }
}
