using TorvaDor.Interfaces.TotalStation.TargetAiming;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    ///     Represents the knob speed property. 
    /// </summary>
    /// <seealso cref="ITargetAimingParameterKnobSpeed" />
    public class TargetAimingParameterKnobSpeed : ITargetAimingParameterKnobSpeed
    {
        #region Fields

        private KnobSpeedMode knobSpeed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="knobSpeedMode">Knob speed.</param>
        public TargetAimingParameterKnobSpeed(KnobSpeedMode knobSpeedMode)
        {
            // Goes through the property, so any check added to the setter later also applies to
            // the initial value.
            KnobSpeed = knobSpeedMode;
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the target aiming parameter type.
        /// </summary>
        /// <value>
        ///     Target aiming parameter type.
        /// </value>
        public TargetAimingParameterType Type => TargetAimingParameterType.KnobSpeed;

        /// <summary>
        ///     Gets or sets the knob speed.
        /// </summary>
        /// <value>
        ///     Knob speed.
        /// </value>
        public KnobSpeedMode KnobSpeed
        {
            get { return knobSpeed; }
            set
            {
                // No range or support check is made, so any KnobSpeedMode value, including an
                // undefined cast integer, is stored.
                knobSpeed = value;
            }
        }

        #endregion
    }
}
