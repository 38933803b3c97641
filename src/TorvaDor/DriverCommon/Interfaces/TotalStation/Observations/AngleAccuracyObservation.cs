using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the accuracy of the horizontal and vertical angles.
    /// </summary>
    public class AngleAccuracyObservation : IAngleAccuracyObservation
    {
        /// <summary>
        /// Initializes a new instance of the AngleAccuracyObservation class.
        /// </summary>
        /// <param name="haAccuracy">
        /// Accuracy of the horizontal angle in radians.
        /// </param>
        /// <param name="vaAccuracy">
        /// Accuracy of the vertical angle in radians.
        /// </param>
        public AngleAccuracyObservation(double haAccuracy, double vaAccuracy)
        {
            // Values are stored as given; no range or sign check applies, and units are radians by
            // convention.
            HorizontalAngleAccuracy = haAccuracy;
            // The object is immutable after construction because the setters are private.
            VerticalAngleAccuracy = vaAccuracy;
        }

        /// <summary>
        /// Stores the horizontal angle accuracy.
        /// </summary>
        private double _horizontalAngleAccuracy;
        
        /// <summary>
        /// Gets the accuracy of the horizontal angle in radians.
        /// </summary>
        public double HorizontalAngleAccuracy
        {
            get { return _horizontalAngleAccuracy; }
            private set { _horizontalAngleAccuracy = value; }
        }

        /// <summary>
        /// Stores the vertical angle accuracy.
        /// </summary>
        private double _verticalAngleAccuracy;

        /// <summary>
        /// Gets the accuracy of the vertical angle in radians.
        /// </summary>
        public double VerticalAngleAccuracy
        {
            get { return _verticalAngleAccuracy; }
            private set { _verticalAngleAccuracy = value; }
        }
    }
}
