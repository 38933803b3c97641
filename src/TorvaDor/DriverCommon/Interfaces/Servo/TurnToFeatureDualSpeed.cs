using System;
using TorvaDor.Interfaces.Servo;

namespace TorvaDor.DriverCommon.Interfaces.Servo
{
    /// <summary>
    /// Class representing dual speed support.
    /// </summary>
    public class TurnToFeatureDualSpeed: ITurnToFeatureDualSpeed
    {
        private double _verticalAngleSpeed;
        private double _horizontalAngleSpeed;
        private double _maximumSpeed;


        /// <summary>
        /// Initializes a new instance of the <see cref="TurnToFeatureDualSpeed" /> class.
        /// </summary>
        /// <param name="maximumSpeed">The maximum speed.</param>
        public TurnToFeatureDualSpeed(double maximumSpeed)
        {
            // The maximum is fixed at construction and both speeds start at 0.
            MaximumSpeed = maximumSpeed;
        }

        /// <summary>
        /// Gets or sets the speed for vertical angle.
        /// </summary>
        /// <value>
        /// The vertical angle speed.
        /// </value>
        public virtual double VerticalAngleSpeed
        {
            get { return _verticalAngleSpeed; }
            set
            {
                // Values above the maximum are stored as the maximum. For example, with a maximum
                // of 10, setting 15 stores 10.
                if (value > MaximumSpeed) value = MaximumSpeed;
                _verticalAngleSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets the speed for horizontal angle.
        /// </summary>
        /// <value>
        /// The horizontal angle speed.
        /// </value>
        public virtual double HorizontalAngleSpeed
        {
            get { return _horizontalAngleSpeed; }
            set 
            {
                // This uses the same upper clamp as the vertical speed. The two speeds are limited
                // independently.
                if (value > MaximumSpeed) value = MaximumSpeed;
                _horizontalAngleSpeed = value; 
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
        /// Gets the <see cref="TurnToFeatureType" />.
        /// </summary>
        /// <value>
        /// <see cref="TurnToFeatureType" />.
        /// </value>
        public TurnToFeatureType Type
        {
            get { return TurnToFeatureType.DualSpeed; }
        }
    }
}
