using System;
using System.Collections.Generic;

using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// A prism target that also carries a size in meters, on top of the working modes handled by
    /// the base class.
    /// </summary>
    public class DefaultPrismWithSizeTarget : DefaultPrismAdvancedTarget, IPrismWithSizeTarget
    {
        #region Private Fields

        private double _targetSize;

        #endregion

        #region Construction

        /// <summary>
        ///     Create prism with size target.
        /// </summary>
        /// <param name="supportedWorkingModes">Supported working mode with initial working mode for implementation.</param>
        /// <param name="initialWorkingMode">Supported working mode with supported variant for implementation.</param>
        /// <param name="targetSize">Target size in meter.</param>
        public DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                          WorkingMode initialWorkingMode, double targetSize) : this(supportedWorkingModes,
                                                                                                initialWorkingMode,
                                                                                                targetSize,
                                                                                                TargetType.PrismWithSize)
        {
        }

        /// <summary>
        ///     Create prism with size target.
        /// </summary>
        /// <param name="supportedWorkingModes">Supported working mode with initial working mode for implementation.</param>
        /// <param name="initialWorkingMode">Supported working mode with supported variant for implementation.</param>
        /// <param name="targetSize">Target size in meter.</param>
        /// <param name="type">Supported target type.</param>
        internal DefaultPrismWithSizeTarget(IEnumerable<WorkingMode> supportedWorkingModes,
                                            WorkingMode initialWorkingMode, double targetSize, TargetType type)
            : base(supportedWorkingModes, initialWorkingMode, type)
        {
            // Zero is allowed, only negative sizes are rejected; NaN passes this check because
            // every comparison with NaN is false.
            if (targetSize < 0)
            {
                throw new ArgumentOutOfRangeException("targetSize",
                                                                   "The size of the target must not be smaller than 0.0.");
            }
            // Assigned through the public setter, which has no range check, so a later assignment
            // can still store a negative size.
            TargetSize = targetSize;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public double TargetSize
        {
            get { return _targetSize; }
            set { _targetSize = value; }
        }

        #endregion
    }
}
