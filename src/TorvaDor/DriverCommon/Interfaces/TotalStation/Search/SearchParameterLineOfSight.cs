using System;
using TorvaDor.Interfaces.TotalStation.Search;


namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, which is used for a LineOfSight search
    /// </summary>
    public class SearchParameterLineOfSight : ISearchParameterLineOfSight
    {

        #region Properties        

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.LineOfSight" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.LineOfSight;
        #endregion
    }
}
