using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing horizontal angle parameter, to turn instrument horizontally.
    /// </summary>
    public class TurnToParameterHorizontalAngle : ITurnToParameterHorizontalAngle
    {
        /// <summary>
        /// Any horizontal value is accepted; there is no range check.
        /// </summary>
        private double _azimuth;


        /// <summary>
        /// Gets or sets the horizontal angle.
        /// </summary>
        /// <value>
        /// The azimuth.
        /// </value>
        public virtual double HorizontalAngle
        {
            get { return _azimuth; }
            // This is stored as given, with no normalisation.
            set { _azimuth = value; }
        }

        /// <summary>
        /// Gets the <see cref="TurnToParameterType"/>.
        /// </summary>
        /// <value>
        /// <see cref="TurnToParameterType"/>.
        /// </value>
        public TurnToParameterType Type
        {
            get { return TurnToParameterType.HorizontalAngle; }
        }
    }


}
