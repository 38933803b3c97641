using System;
using TorvaDor.Interfaces.TotalStation.Search;


namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, which is used to get or set the target mode of an instrument
    /// </summary>
    public class SearchParameterTargetMode : ISearchParameterTargetMode
    {

        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.TargetMode" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.TargetMode;

        /// <summary>
        /// Holds the mode passed to the constructor until the setter replaces it.
        /// </summary>
        private TargetMode _targetMode;
        /// <summary>
        /// Gets or sets the configured target mode.
        /// </summary>
        /// <value>The target mode.</value>
        public virtual TargetMode TargetMode
        {
            get
            {
                return _targetMode;
            }
            set
            {
                // No check is made here; any TargetMode value, including one outside the defined
                // enum members, is stored unchanged.
                _targetMode = value;
            }
        }

        #endregion

        #region Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterTargetMode"/> class.
        /// </summary>
        /// <param name="defaultTargetMode">The default target mode.</param>
        public SearchParameterTargetMode(TargetMode defaultTargetMode)
        {
            // Writes the field directly so that a derived class overriding TargetMode runs no
            // override code during construction.
            _targetMode = defaultTargetMode;
        }

        #endregion
    }
}
