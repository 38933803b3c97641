using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the precision of the horizontal and vertical angles.
    /// </summary>
    public class AnglePrecisionObservation : IAnglePrecisionObservation
    {
        /// <summary>
        /// Initializes a new instance of the AnglePrecisionObservation class.
        /// </summary>
        /// <param name="haPrecision">
        /// Precision of the horizontal angle in radians.
        /// </param>
        /// <param name="vaPrecision">
        /// Precision of the vertical angle in radians.
        /// </param>
        public AnglePrecisionObservation(double haPrecision, double vaPrecision)
        {
            // Stored without range or sign checks; radians by convention.
            HorizontalAnglePrecision = haPrecision;
            // The private setters make the object immutable after construction.
            VerticalAnglePrecision = vaPrecision;
        }

        /// <summary>
        /// Stores the horizontal angle precision.
        /// </summary>
        private double _horizontalAnglePrecision;
        
        /// <summary>
        /// Gets the precision of the horizontal angle in radians.
        /// </summary>
        public double HorizontalAnglePrecision
        {
            get { return _horizontalAnglePrecision; }
            private set { _horizontalAnglePrecision = value; }
        }

        /// <summary>
        /// Stores the vertical angle precision.
        /// </summary>
        private double _verticalAnglePrecision;

        /// <summary>
        /// Gets the precision of the vertical angle in radians.
        /// </summary>
        public double VerticalAnglePrecision
        {
            get { return _verticalAnglePrecision; }
            private set { _verticalAnglePrecision = value; }
        }
    }
}
