using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the horizontal and vertical angles.
    /// </summary>
    public class AngleObservation : IAngleObservation
    {
        /// <summary>
        /// Initializes a new instance of the AngleObservation class.
        /// </summary>
        /// <param name="horizontalAngle">
        /// Horizontal angle in radians.
        /// </param>
        /// <param name="verticalAngle">
        /// Vertical angle in radians.
        /// </param>
        public AngleObservation(double horizontalAngle, double verticalAngle)
        {
            // Wraps the two radian angles in a SphericalAngles value; no normalization happens
            // here.
            Angles = new SphericalAngles(horizontalAngle, verticalAngle);
        }

        /// <summary>
        /// Initializes a new instance of the AngleObservation class.
        /// </summary>
        /// <param name="sphericalAngles">The spherical angles.</param>
        public AngleObservation(SphericalAngles sphericalAngles)
        {
            // Stored as given; the observation itself adds no validation.
            Angles = sphericalAngles;
        }

        /// <summary>
        /// Stores the spherical angles.
        /// </summary>
        private SphericalAngles _angles;
        
        /// <summary>
        /// Gets the spherical angles.
        /// </summary>
        public SphericalAngles Angles
        {
            get { return _angles; }
            private set { _angles = value; }
        }
    }
}
