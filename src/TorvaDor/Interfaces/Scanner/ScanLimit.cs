namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Distance limits of the points written to a scan file, in meters.
    /// </summary>
    public class ScanLimit
    {
        /// <summary>
        /// Initializes a new instance of the ScanLimit class.
        /// </summary>
        /// <param name="minimumDistance">The minimum distance in meters.</param>
        /// <param name="maximumDistance">The maximum distance in meters.</param>
        public ScanLimit(double minimumDistance, double maximumDistance)
        {
            MinimumDistance = minimumDistance;
            MaximumDistance = maximumDistance;
        }

        /// <summary>
        /// Gets or sets the minimum distance in meters.
        /// </summary>
        public double MinimumDistance { get; set; }

        /// <summary>
        /// Gets or sets the maximum distance in meters.
        /// </summary>
        public double MaximumDistance { get; set; }
    }
}
