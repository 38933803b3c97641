/*
 * Holds the settings for an absolute-angle search: a horizontal start angle, a horizontal stop
 * angle and one vertical angle. The values are stored as given and exposed through overridable
 * properties, and a fixed type tag tells consumers which search parameter interface applies.
 */
using System;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Search
{
    public class SearchParameterAbsoluteAngles : ISearchParameterAbsoluteAngles
    {
        #region Properties

        /// <summary>
        /// The value is the same for every instance, so a caller holding only the base interface
        /// can switch on it before casting.
        /// </summary>
        public SearchParameterType Type => SearchParameterType.SearchAbsolute;

        private double _horizontalStartAngle;
        private double _horizontalStopAngle;
        private double _verticalAngle;

        /// <summary>
        /// The setters accept any double without range checks, and nothing here keeps the start
        /// angle below the stop angle.
        /// </summary>
        public virtual double HorizontalStartAngle { get { return _horizontalStartAngle; } set { _horizontalStartAngle = value; } }
        public virtual double HorizontalStopAngle { get { return _horizontalStopAngle; } set { _horizontalStopAngle = value; } }
        public virtual double VerticalAngle { get { return _verticalAngle; } set { _verticalAngle = value; } }
        #endregion
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterAbsoluteAngles"/> class.
        /// </summary>
        public SearchParameterAbsoluteAngles(double horizontalStartAngle, double horizontalStopAngle, double verticalAngle)
        {
            // The fields, not the virtual properties: a derived class is not constructed yet.
            _verticalAngle = verticalAngle;
            _horizontalStartAngle = horizontalStartAngle;
            _horizontalStopAngle = horizontalStopAngle;
        }
        #endregion
    }
}
