using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, where the vertical and horizontal angle ranges are limited. 
    /// </summary>
    public class SearchParameterRelativeAnglesLongRange : SearchParameterRelativeAngles, ISearchParameterRelativeAnglesLongRange, ISearchParameterRelativeAngles
    {
        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.LimitedAnglesLongRange" /> on calling.</value>
        public new SearchParameterType Type => SearchParameterType.LimitedAnglesLongRange;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterRelativeAnglesLongRange"/> class.
        /// </summary>
        /// <param name="verticalAngleMinimum">Minimum vertical angle defines the start of search window on the vertical axis.</param>
        /// <param name="verticalAngleMaximum">Maximum vertical angle defines the end of search window on the vertical axis.</param>
        /// <param name="horizontalAngleMinimum">The minimum horizontal angle defines the start of search window on the horizontal axis.</param>
        /// <param name="horizontalAngleMaximum">The maximum horizontal angle defines the end of search window on the horizontal axis.</param>
        public SearchParameterRelativeAnglesLongRange(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum) : 
            base(verticalAngleMinimum, verticalAngleMaximum, horizontalAngleMinimum, horizontalAngleMaximum)
        {
        }
        #endregion
    }
}
