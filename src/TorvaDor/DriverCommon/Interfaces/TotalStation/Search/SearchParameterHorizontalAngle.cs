using System;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, where a horizontal angle range is limited. 
    /// </summary>
    public class SearchParameterHorizontalAngle : ISearchParameterHorizontalAngle
    {
        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.LimitedHorizontalAngle" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.LimitedHorizontalAngle;

        private double _horizontalAngle;

        /// <summary>
        /// Gets or sets the horizontal angle, where search window should be centered.
        /// </summary>
        /// <value>The horizontal angle.</value>
        public virtual double HorizontalAngle
        {
            get
            {
                return _horizontalAngle;
            }
            set
            {
                // A value equal to either bound is accepted; only values strictly outside the
                // window throw, and a rejected value leaves the previous angle unchanged.
                if (value > HorizontalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be bigger than horizontal angle maximum ({HorizontalAngleMaximum} rad).");
                }
                else if (value < HorizontalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be smaller than horizontal angle minimum ({HorizontalAngleMinimum} rad).");
                }
                else
                {
                    _horizontalAngle = value;
                }
            }
        }

        /// <summary>
        /// Gets the minimum horizontal angle, which defines the start of the horizontal search window around <see cref="HorizontalAngle"/>
        /// </summary>
        /// <value>The horizontal angle minimum.</value>
        public double HorizontalAngleMinimum { get; private set; }
        /// <summary>
        /// Gets the maximum horizontal angle, which defines the end of the horizontal search window around <see cref="HorizontalAngle"/>
        /// </summary>
        /// <value>The horizontal angle maximum.</value>
        public double HorizontalAngleMaximum { get; private set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterHorizontalAngle"/> class.
        /// </summary>
        /// <param name="horizontalAngleMinimum">The minimum horizontal angle defines the start of search window on the horizontal axis.</param>
        /// <param name="horizontalAngleMaximum">The maximum horizontal angle defines the end of search window on the horizontal axis.</param>
        public SearchParameterHorizontalAngle(double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            // The minimum is assigned before the field copies it; reversing these two lines would
            // start the angle at zero instead of the window start.
            HorizontalAngleMinimum = horizontalAngleMinimum;
            // Writes the field directly because the setter checks against HorizontalAngleMaximum,
            // which is still zero here and would throw for any positive minimum.
            _horizontalAngle = HorizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
        }
        #endregion
    }
}
