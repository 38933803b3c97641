using System;
using TorvaDor.Interfaces.TotalStation.Search;


namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, which is used to get or set the target view of an instrument
    /// </summary>
    public class SearchParameterView : ISearchParameterView
    {

        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.SearchView" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.SearchView;


        /// <summary>
        /// Holds the view passed to the constructor until the setter replaces it.
        /// </summary>
        private SearchView _searchView;

        /// <summary>
        /// Gets or sets the configured target view.
        /// </summary>
        /// <value>The target view.</value>
        public virtual SearchView View
        {
            get
            {
                return _searchView;
            }
            set
            {
                // No validation: any SearchView value is stored as given, including one outside
                // the defined enum members.
                _searchView = value;
            }
        }

        #endregion

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterView"/> class.
        /// </summary>
        /// <param name="defaultView">The default search view.</param>
        public SearchParameterView(SearchView defaultView)
        {
            // Writes the field directly so that a derived class overriding View runs no override
            // code during construction.
            _searchView = defaultView;
        }

        #endregion
    }
}
