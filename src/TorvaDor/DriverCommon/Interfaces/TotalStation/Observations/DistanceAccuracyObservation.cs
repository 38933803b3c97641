using TorvaDor.Interfaces.TotalStation.Observations;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Observation Model with the slope distance accuracy.
    /// </summary>
    public class DistanceAccuracyObservation : IDistanceAccuracyObservation
    {
        /// <summary>
        /// Initializes a new instance of the DistanceAccuracyObservation class.
        /// </summary>
        /// <param name="slopeDistanceAccuracy">
        /// Slope distance accuracy.
        /// </param>
        public DistanceAccuracyObservation(double slopeDistanceAccuracy)
        {
            // Stored as given; no sign check is applied.
            SlopeDistanceAccuracy = slopeDistanceAccuracy;
        }

        /// <summary>
        /// Stores the value of the slope distance accuracy.
        /// </summary>
        private double _slopeDistanceAccuracy;

        /// <summary>
        /// Gets the slope distance accuracy.
        /// </summary>
        public double SlopeDistanceAccuracy
        {
            get { return _slopeDistanceAccuracy; }
            private set { _slopeDistanceAccuracy = value; }
        }
    }
}
