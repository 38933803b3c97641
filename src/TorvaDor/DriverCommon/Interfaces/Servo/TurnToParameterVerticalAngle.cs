using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing vertical angle parameter to turn instrument to a given vertical direction.
    /// </summary>
    public class TurnToParameterVerticalAngle:ITurnToParameterVerticalAngle
    {
        /// <summary>
        /// This starts at 0 and is not checked against the limits until it is first assigned.
        /// </summary>
        private double _verticalAngle;
        private double _minLimitVerticalAngle;
        private double _maxLimitVerticalAngle;
        private double _minLimitVerticalAngleF2;
        private double _maxLimitVerticalAngleF2;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToParameterVerticalAngle" /> class.
        /// </summary>
        /// <param name="minLimitVerticalAngle">The minimum limit vertical normalized angle (face 1).</param>
        /// <param name="maxLimitVerticalAngle">The maximum limit vertical normalized angle (face 1).</param>
        /// <param name="minLimitVerticalAngleF2">The minimum limit vertical normalized angle for F2 (face 2).</param>
        /// <param name="maxLimitVerticalAngleF2">The maximum limit vertical normalized angle (face 2).</param>
        public TurnToParameterVerticalAngle(double minLimitVerticalAngle, double maxLimitVerticalAngle, double minLimitVerticalAngleF2, double maxLimitVerticalAngleF2)
        {
            // The limits must be set before VerticalAngle can be assigned, because its setter
            // reads them.
            MinLimitVerticalAngle = minLimitVerticalAngle;
            MaxLimitVerticalAngle = maxLimitVerticalAngle;
            MinLimitVerticalAngleF2 = minLimitVerticalAngleF2;
            MaxLimitVerticalAngleF2 = maxLimitVerticalAngleF2;
        }

        /// <summary>
        /// Gets or sets the normalized vertical angle.
        /// </summary>
        /// <value>
        /// The normalized vertical angle.
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">value;Normalized vertical angle must be between {0} and {1} or {2} and {3}</exception>
        public virtual double VerticalAngle
        {
            get { return _verticalAngle; }
            set 
            {
                // An angle passes if it lies in either the face 1 or the face 2 window, as decided
                // by SphericalAngles.
                if(false == SphericalAngles.InsideVerticalAngleLimits(value, this.MinLimitVerticalAngle, this.MaxLimitVerticalAngle, this.MinLimitVerticalAngleF2, this.MaxLimitVerticalAngleF2))
                {
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Normalized vertical angle must be between {0} and {1} or {2} and {3}", MinLimitVerticalAngle, MaxLimitVerticalAngle, MinLimitVerticalAngleF2, MaxLimitVerticalAngleF2));
                }
                // The value is stored only after it passes the check above.
                _verticalAngle = value; 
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
            get { return TurnToParameterType.VerticalAngle; }
        }
    }
}
