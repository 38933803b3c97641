using System;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Define the interface of resolution specified by the time limit
    /// </summary>
    public interface IResolutionTimeBased : IScanResolution
    {
        /// <summary>
        /// Gets or sets the time limit for scanning.
        /// </summary>
        TimeSpan TimeLimit { get; set; }

        /// <summary>
        /// Gets the minimum time limit for scanning. 
        /// </summary>
        TimeSpan TimeLimitMin { get; }

        /// <summary>
        /// Gets the maximum time limit for scanning. 
        /// </summary>
        TimeSpan TimeLimitMax { get; }
    }
}
