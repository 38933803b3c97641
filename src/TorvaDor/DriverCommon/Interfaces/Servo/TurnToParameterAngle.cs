using TorvaDor.Interfaces.Servo;
using TorvaDor;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing turn to angle parameter.
    /// </summary>
    public class TurnToParameterAngle:ITurnToParameterAngle
    {
        /// <summary>
        /// All four limits are fixed in the constructor and are used only to validate Angles.
        /// </summary>
        private double _minLimitVerticalAngle;
        private double _maxLimitVerticalAngle;
        private double _minLimitVerticalAngleF2;
        private double _maxLimitVerticalAngleF2;
        private SphericalAngles _angles;


        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterAngle" /> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The minimum limit vertical normalized angle (face 1).</param>
        /// <param name="maxLimitVerticalAngle">The maximum limit vertical normalized angle (face 1).</param>
        /// <param name="minLimitVerticalAngleF2">The minimum limit vertical normalized angle for F2 (face 2).</param>
        /// <param name="maxLimitVerticalAngleF2">The maximum limit vertical normalized angle (face 2).</param>
        public TurnToParameterAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // The limits are assigned before any angle, because the Angles setter reads them.
            // Angles stays at its default until it is set.
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
        }

        /// <summary>
        /// Gets or sets the spherical angles for turn to parameter.
        /// </summary>
        /// <value>
        /// The <see cref="SphericalAngles" />.
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">value;Normalized vertical angle must be between {0} and {1} or {2} and {3}</exception>
        public virtual SphericalAngles Angles
        {
            get { return _angles; }
            set
            {
                // Only the vertical component is checked. The horizontal angle is accepted as
                // given.
                if (false == SphericalAngles.InsideVerticalAngleLimits(value.VerticalAngle, this.MinLimitVerticalAngle, this.MaxLimitVerticalAngle, this.MinLimitVerticalAngleF2, this.MaxLimitVerticalAngleF2))
                {
                    // The message lists both face ranges so a caller can see which windows were
                    // allowed.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Normalized vertical angle must be between {0} and {1} or {2} and {3}", MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2));
                }
                // The value is stored only after it passes the face 1 or face 2 range check.
                _angles = value;
            }
        }

        /// <summary>
        /// Gets the normalized limit minimum vertical angle (face 1).
        /// </summary>
        /// <value>
        /// The normalized minimum vertical limit (face 1).
        /// </value>
        public double MinLimitVerticalAngle
        {
            get { return _minLimitVerticalAngle; }
            private set { _minLimitVerticalAngle = value; }
        }

        /// <summary>
        /// Gets the normalized limit maximum vertical angle (face 1).
        /// </summary>
        /// <value>
        /// The normalized maximum vertical limit (face 1).
        /// </value>
        public double MaxLimitVerticalAngle
        {
            get { return _maxLimitVerticalAngle; }
            private set { _maxLimitVerticalAngle = value; }
        }

        /// <summary>
        /// Gets the normalized limit minimum vertical angle (face 2).
        /// </summary>
        /// <value>
        /// The normalized minimum vertical limit (face 2).
        /// </value>
        public double MinLimitVerticalAngleF2
        {
            get { return _minLimitVerticalAngleF2; }
            private set { _minLimitVerticalAngleF2 = value; }
        }

        /// <summary>
        /// Gets the normalized limit maximum vertical angle (face 2).
        /// </summary>
        /// <value>
        /// The normalized maximum vertical limit (face 2).
        /// </value>
        public double MaxLimitVerticalAngleF2
        {
            get { return _maxLimitVerticalAngleF2; }
            private set { _maxLimitVerticalAngleF2 = value; }
        }

        /// <summary>
        /// Gets the <see cref="TurnToParameterType"/>.
        /// </summary>
        /// <value>
        /// <see cref="TurnToParameterType"/>.
        /// </value>
        public TurnToParameterType Type
        {
            get { return TurnToParameterType.Angle; }
        }
    }

}
