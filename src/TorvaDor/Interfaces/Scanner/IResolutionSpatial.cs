namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Define the interface of resolution specified by spatial distance
    /// </summary>
    public interface IResolutionSpatial : IScanResolution 
    {
        /// <summary>
        /// Gets or sets the spacing between scanned points (sample increment) in meters.
        /// </summary>
        double IntervalInMeter { get; set; }

        /// <summary>
        /// Gets the minimum spacing between scanned points (sample increment) in meters.
        /// </summary>
        double ResolutionMin { get; }

        /// <summary>
        /// Gets the maximum spacing between scanned points (sample increment) in meters.
        /// </summary>
        double ResolutionMax { get; }
    }
}
