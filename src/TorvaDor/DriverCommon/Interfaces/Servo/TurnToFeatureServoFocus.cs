using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing servo focus feature.
    /// </summary>
    public class TurnToFeatureServoFocus:ITurnToFeatureServoFocus
    {
        /// <summary>
        /// Any value is accepted here; the setter does no range check.
        /// </summary>
        private double _slopeDistance;


        /// <summary>
        /// Gets or sets the slope distance in meters.
        /// </summary>
        /// <value>
        /// The slope distance in meters.
        /// </value>
        public virtual double SlopeDistance
        {
            get { return _slopeDistance; }
            // This is stored as given, in meters, with no validation.
            set { _slopeDistance = value; }
        }

        /// <summary>
        /// Gets the <see cref="TurnToFeatureType"/>.
        /// </summary>
        /// <value>
        /// <see cref="TurnToFeatureType"/>.
        /// </value>
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.ServoFocus; }
        }
    }


}
