using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Search;


namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, which is used to get or set the search mode of an instrument
    /// </summary>
    public class SearchParameterMode : ISearchParameterMode
    {

        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.SearchMode" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.SearchMode;

        private SearchMode _searchMode;
        /// <summary>
        /// Gets or sets the requested or configured search mode.
        /// </summary>
        /// <value>The mode.</value>
        public virtual SearchMode Mode
        {
            get { return _searchMode; }
            // Any SearchMode is accepted here, including one the instrument does not support;
            // callers check IsSupported first.
            set { _searchMode = value; }
        }

        /// <summary>
        /// The enumerable is kept as passed, not copied, so later changes to the caller's
        /// collection show up in both public methods.
        /// </summary>
        private IEnumerable<SearchMode> _supportedSearchModes;

        #endregion

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterMode"/> class.
        /// </summary>
        /// <param name="supportedModes">A enumarable of supported search modes of the instrument</param>
        /// <param name="defaultSearchMode">The default search mode.</param>
        public SearchParameterMode(IEnumerable<SearchMode> supportedModes, SearchMode defaultSearchMode)
        {
            // The default mode is not checked against the supported modes, so Mode may start on a
            // mode IsSupported rejects.
            _searchMode = defaultSearchMode;
            // A null supportedModes is stored without a check; IsSupported then throws on its
            // first call, and ListSupportedSearchModes returns null.
            _supportedSearchModes = supportedModes;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Provides a list of supported search modes on the currently connected total station driver.
        /// </summary>
        /// <returns>Returns an IEnumerable list of <see cref="SearchMode"/></returns>
        public IEnumerable<SearchMode> ListSupportedSearchModes()
        {
            return _supportedSearchModes;
        }

        /// <summary>
        /// Provides information about whether a <see cref="SearchMode"/> is supported by the driver or not.
        /// </summary>
        /// <param name="mode">The mode, whose support is requested.</param>
        /// <returns><c>true</c> if mode is supported, otherwise <c>false</c>.</returns>
        public bool IsSupported(SearchMode mode)
        {
            // Runs through the sequence on every call, so a lazily built enumerable is evaluated
            // again each time.
            return _supportedSearchModes.Contains(mode);
        }
        #endregion
    }
}
