using System;
using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing speed feature.
    /// </summary>
    public class TurnToFeatureSpeed : ITurnToFeatureSpeed
    {
        private double _maximumSpeed;
        private double _speed;

        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureSpeed" /> class.
        /// </summary>
        /// <param name="maximumSpeed">The maximum speed.</param>
        public TurnToFeatureSpeed(double maximumSpeed)
        {
            // The maximum cannot change after construction, and Speed starts at 0.
            MaximumSpeed = maximumSpeed;
        }

        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        /// <value>
        /// The speed.
        /// </value>
        public virtual double Speed
        {
            get { return _speed; }
            set 
            {
                // Values above the maximum are stored as the maximum. For example, with a maximum
                // of 5, setting 8 stores 5.
                if (value > MaximumSpeed) value = MaximumSpeed;
                _speed = value; 
            }
        }

        /// <summary>
        /// Gets the maximum speed.
        /// </summary>
        /// <value>
        /// The maximum speed.
        /// </value>
        public double MaximumSpeed
        {
            get { return _maximumSpeed; }
            private set { _maximumSpeed = value; }
        }


        /// <summary>
        /// Gets the <see cref="TurnToFeatureType"/>.
        /// </summary>
        /// <value>
        /// <see cref="TurnToFeatureType"/>.
        /// </value>
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.Speed; }
        }
    }
}
