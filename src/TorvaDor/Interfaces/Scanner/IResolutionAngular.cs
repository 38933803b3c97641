using TorvaDor.Interfaces.Files;

namespace TorvaDor.Interfaces.Scanner
{
    using TorvaDor.Interfaces.Utilities.Point;
    using SphericalAngles = TorvaDor.SphericalAngles;

    /// <summary>
    /// Define the interface of resolution specified by angular
    /// </summary>
    public interface IResolutionAngular : IScanResolution
    {
        /// <summary>
        /// Gets or sets the spacing between scanned points (sample increment) in radian.
        /// </summary>
        SphericalAngles IntervalInRadian { get; set; }

        /// <summary>
        /// Gets the minimum spacing between scanned points (sample increment) in radian.
        /// </summary>
        SphericalAngles ResolutionMin { get; }

        /// <summary>
        /// Gets the maximum spacing between scanned points (sample increment) in radian.
        /// </summary>
        SphericalAngles ResolutionMax { get; }
    }
}
