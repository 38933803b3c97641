using System;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Class defining the search parameter, where the vertical and horizontal angle ranges are limited. 
    /// </summary>
    public class SearchParameterRelativeAngles : ISearchParameterRelativeAngles
    {
        #region Properties

        /// <summary>
        /// Gets the type of the search parameter.
        /// </summary>
        /// <value>Returns <see cref="SearchParameterType.LimitedAngles" /> on calling.</value>
        public SearchParameterType Type => SearchParameterType.LimitedAngles;

        private double _verticalAngle;
        /// <summary>
        /// Gets or sets the vertical angle, where search window should be centered.
        /// </summary>
        /// <value>The vertical angle.</value>
        public virtual double VerticalAngle
        {
            get
            {
                return _verticalAngle;
            }
            set
            {
                // The maximum is checked first. With an inverted window, for example minimum 1 and
                // maximum 0, every value fails one check, so after construction the angle can
                // never be changed.
                if (value > VerticalAngleMaximum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be bigger than vertical angle maximum ({VerticalAngleMaximum} rad).");
                }
                else if (value < VerticalAngleMinimum)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"Value ({value} rad) must not be smaller than vertical angle minimum ({VerticalAngleMinimum} rad).");
                }
                else
                {
                    // Bounds are inclusive: setting exactly VerticalAngleMinimum or
                    // VerticalAngleMaximum succeeds. A value that throws leaves the stored angle
                    // unchanged.
                    _verticalAngle = value;
                }
            }
        }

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
                // Same inclusive rule as VerticalAngle. NaN passes both comparisons and is stored,
                // because every comparison with NaN is false.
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
        /// Gets the minimum vertical angle, which defines the start of the vertical search window around <see cref="VerticalAngle"/>
        /// </summary>
        /// <value>The vertical angle minimum.</value>
        public double VerticalAngleMinimum { get; private set; }
        /// <summary>
        /// Gets the maximum vertical angle, which defines the end of the vertical search window around <see cref="VerticalAngle"/>
        /// </summary>
        /// <value>The vertical angle maximum.</value>
        public double VerticalAngleMaximum { get; private set; }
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
        /// Initializes a new instance of the <see cref="SearchParameterRelativeAngles"/> class.
        /// </summary>
        /// <param name="verticalAngleMinimum">Minimum vertical angle defines the start of search window on the vertical axis.</param>
        /// <param name="verticalAngleMaximum">Maximum vertical angle defines the end of search window on the vertical axis.</param>
        /// <param name="horizontalAngleMinimum">The minimum horizontal angle defines the start of search window on the horizontal axis.</param>
        /// <param name="horizontalAngleMaximum">The maximum horizontal angle defines the end of search window on the horizontal axis.</param>
        public SearchParameterRelativeAngles(double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum)
        {
            // All four bounds must be set before the two angles, because each angle is placed at
            // its minimum.
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
            // The fields are written directly because the setters check against bounds. This also
            // keeps overrides of the virtual angle properties out of the constructor, and it means
            // an inverted window, with the minimum above the maximum, is not rejected here.
            _verticalAngle = VerticalAngleMinimum;
            // Example: bounds from -0.5 to 0.5 rad start HorizontalAngle at -0.5, not at the
            // centre of the window.
            _horizontalAngle = HorizontalAngleMinimum;
        }
        #endregion
    }
}
