using System;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced
{
    /// <summary>
    ///     Represents the focus mechanism position in device internal steps parameter.
    /// </summary>
    /// <seealso cref="IServoFocusAdvancedParameterPositionSteps" />
    public class ServoFocusPositionSteps : IServoFocusAdvancedParameterPositionSteps
    {
        #region Fields

        private int positionSteps;
        private int minimumPositionSteps;
        private int maximumPositionSteps;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="positionSteps">Position in steps.</param>
        /// <param name="min">Minimum position in steps.</param>
        /// <param name="max">Maximum position in steps.</param>
        public ServoFocusPositionSteps(int positionSteps, int min, int max)
        {
            // The limits are stored before the position; the limits themselves are not checked
            // against each other.
            MinimumPositionSteps = min;
            MaximumPositionSteps = max;
            // The field is written directly, so the initial position does not pass through the
            // range checks in the setter.
            this.positionSteps = positionSteps;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the type of the parameter.
        /// </summary>
        /// <value>
        ///     Parameter value.
        /// </value>
        public ServoFocusParameterType Type => ServoFocusParameterType.PositionSteps;

        /// <summary>
        ///     Gets or sets the position.
        /// </summary>
        /// <value>
        ///     Position in internal steps.
        /// </value>
        public virtual int PositionSteps
        {
            get { return positionSteps; }
            set
            {
                // Inclusive bounds: with a minimum of 0 and a maximum of 1000, both 0 and 1000 are
                // accepted and 1001 throws.
                if (value > MaximumPositionSteps)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(
                        "Value ({0}) must not be bigger than maximum ({1}).", value, MaximumPositionSteps));
                }

                if (value < MinimumPositionSteps)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(
                        "Value ({0}) must not be smaller than minimum ({1}).", value, MinimumPositionSteps));
                }

                // On failure the previous position is kept.
                positionSteps = value;
            }
        }

        /// <summary>
        ///     Gets the minimum value of the position.
        /// </summary>
        /// <value>
        ///     Minimum position in steps.
        /// </value>
        public int MinimumPositionSteps
        {
            get { return minimumPositionSteps; }
            // Private, so the limits can change only through the constructor.
            private set
            {
                minimumPositionSteps = value;
            }
        }

        /// <summary>
        ///     Gets the maximum value of the position.
        /// </summary>
        /// <value>
        ///     Maximum position in steps.
        /// </value>
        public int MaximumPositionSteps
        {
            get { return maximumPositionSteps; }
            private set
            {
                maximumPositionSteps = value;
            }
        }

        #endregion
    }
}
