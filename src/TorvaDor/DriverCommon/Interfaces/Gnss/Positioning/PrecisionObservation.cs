/*
 * Carries a horizontal and a vertical precision value, both set once by the constructor, and tags
 * itself as a Precision observation.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PrecisionObservation : IPrecisionObservation
    {
        #region CTOR
        /// <summary>
        /// Horizontal comes first in the parameter list even though it is assigned second. Both are
        /// doubles, so a swapped call is not caught.
        /// </summary>
        public PrecisionObservation(double horizontalPrecision, double verticalPrecision)
        {           
            this.VerticalPrecision = verticalPrecision;            
            this.HorizontalPrecision = horizontalPrecision;                      
        }
        #endregion CTOR

        #region IPrecisionObservation Implementation
        public double VerticalPrecision { get; private set; }        
        public double HorizontalPrecision { get; private set; }
        #endregion IPrecisionObservation Implementation

        #region IObservation Implementation
        /// <summary>
        /// Unlike the other observation classes here, this property is virtual, so a subclass can
        /// report a different type.
        /// </summary>
        public virtual ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.Precision;
        #endregion IObservation Implementation
    }
}
