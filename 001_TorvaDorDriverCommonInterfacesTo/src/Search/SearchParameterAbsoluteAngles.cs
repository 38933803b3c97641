using System;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Holds fixed horizontal start and stop angles plus one vertical angle; unlike the
    /// relative-angle classes, no property checks its range, so a start above the stop or any
    /// out-of-range value is stored as given.
    /// </summary>
    public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
    {
        #region Properties

        public SearchParameterType Type => SearchParameterType.SearchAbsolute;

        public virtual double HorizontalStartAngle { get; set; }
        public virtual double HorizontalStopAngle { get; set; }
        public virtual double VerticalAngle { get; set; }
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterAbsoluteAngles"/> class.
        /// </summary>
        public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
        {
            VerticalAngle = verticalAngle;
            HorizontalStartAngle = horizontalStartAngle;
            HorizontalStopAngle = horizontalStopAngle;
        }
        #endregion
    }
}
