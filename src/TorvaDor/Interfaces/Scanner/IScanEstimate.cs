using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Time;

namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Define Scan Estimation interface
    /// </summary>
    public interface IScanEstimate
    {
        /// <summary>
        /// Gets estimation of scanning process
        /// </summary>
        ITimeEstimate TimeEstimate { get; }

        /// <summary>
        /// Gets number of points remaining to be scanned. 
        /// </summary>
        int PointsNumberRemaining { get; }

        /// <summary>
        /// Gets number of points scanned. 
        /// </summary>
        int PointsNumberScanned { get; }

        /// <summary>
        /// Gets number of points predicted to be scanned. 
        /// </summary>
        int PointsNumberPredicted { get; }
    }
}
