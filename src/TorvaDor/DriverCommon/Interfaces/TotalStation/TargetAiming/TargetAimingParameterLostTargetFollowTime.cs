using System;
using TorvaDor.Interfaces.TotalStation.TargetAiming;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    ///     Represents the lost target search (maximum lost target follow time) property. 
    /// </summary>
    /// <seealso cref="ITargetAimingParameterLostTargetFollowTime" />
    public class TargetAimingParameterLostTargetFollowTime : ITargetAimingParameterLostTargetFollowTime
    {
        #region Fields

        private double lostTargetFollowTime;
        private double lostTargetFollowTimeMinimum;
        private double lostTargetFollowTimeMaximum;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lostTargetFollowTimeMinimum">Lost target follow time minimum value.</param>
        /// <param name="lostTargetFollowTimeMaximum">Lost target follow time maximum value.</param>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTimeMinimum, double lostTargetFollowTimeMaximum)
        {
            // Minimum and maximum must be set first, because the LostTargetFollowTime
            // setter compares the value against them.
            LostTargetFollowTimeMinimum = lostTargetFollowTimeMinimum;
            LostTargetFollowTimeMaximum = lostTargetFollowTimeMaximum;
            // The minimum is the starting value; for example, with a range of 5 to 60 s the time
            // starts at 5 s.
            LostTargetFollowTime = lostTargetFollowTimeMinimum;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="lostTargetFollowTime">Lost target follow time.</param>
        public TargetAimingParameterLostTargetFollowTime(double lostTargetFollowTime)
        {
            // Only the value is set here; the minimum and maximum keep the default of 0.0, so the
            // value is stored directly rather than checked against them.
            this.lostTargetFollowTime = lostTargetFollowTime;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the target aiming parameter type.
        /// </summary>
        /// <value>
        ///     Target aiming parameter type.
        /// </value>
        public TargetAimingParameterType Type => TargetAimingParameterType.LostTargetFollowTime;

        /// <summary>
        ///     Gets or sets the lost target follow time.
        /// </summary>
        /// <value>
        ///     Lost target follow time.
        /// </value>
        public double LostTargetFollowTime
        {
            get { return lostTargetFollowTime; }
            set
            {
                // The bounds are inclusive, so a value equal to the maximum or minimum is
                // accepted. NaN fails both comparisons and is stored.
                if (value > LostTargetFollowTimeMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(
                        "Value ({0} s) must not be bigger than LostTargetFollowTimeMaximum maximum ({1} s).", value,
                        LostTargetFollowTimeMaximum));
                }

                if (value < LostTargetFollowTimeMinimum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format(
                        "Value ({0} s) must not be smaller than LostTargetFollowTimeMinimum minimum ({1} s).", value,
                        LostTargetFollowTimeMinimum));
                }

                // Reached only when minimum <= value <= maximum, as the two checks above require.
                lostTargetFollowTime = value;
            }
        }

        /// <summary>
        ///     Gets the lost target follow time minimum.
        /// </summary>
        /// <value>
        ///     Lost target follow time minimum.
        /// </value>
        public double LostTargetFollowTimeMinimum
        {
            get { return lostTargetFollowTimeMinimum; }
            // Private, so the range is fixed at construction.
            private set
            {
                lostTargetFollowTimeMinimum = value;
            }
        }

        /// <summary>
        ///     Gets the lost target follow time maximum.
        /// </summary>
        /// <value>
        ///     Lost target follow time maximum.
        /// </value>
        public double LostTargetFollowTimeMaximum
        {
            get { return lostTargetFollowTimeMaximum; }
            private set
            {
                lostTargetFollowTimeMaximum = value;
            }
        }

        #endregion
    }
}
