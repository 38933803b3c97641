/*
 * Holds one position-uncertainty record as seven doubles, passed once to the constructor and
 * exposed through read-only properties, and reports itself as a PositionSigma observation. No
 * member changes a value after construction, and nothing checks the values' ranges or how they
 * relate to each other.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositionSigmaObservation : IPositionSigmaObservation
    {
        #region CTOR
        /// <summary>
        /// All seven arguments are plain doubles, so callers must keep this positional order.
        /// Swapping the two axis lengths, or north and east, still compiles and is stored exactly
        /// as given.
        /// </summary>
        public PositionSigmaObservation(double sigmaNorth, double sigmaEast, double sigmaHeight, double covarianceNe, double semiMajorAxis, double semiMinorAxis, double orientation)
        {            
            this.Orientation = orientation;            
            this.SigmaNorth = sigmaNorth;            
            this.SigmaHeight = sigmaHeight;            
            this.SemiMajorAxis = semiMajorAxis;            
            this.CovarianceNE = covarianceNe;            
            this.SigmaEast = sigmaEast;            
            this.SemiMinorAxis = semiMinorAxis;                        
        }
        #endregion CTOR        

        #region IPositionSigmaObservation Implementation
        public double SigmaNorth { get; private set; }        
        public double SigmaEast { get; private set; }        
        public double SigmaHeight { get; private set; }        
        public double CovarianceNE { get; private set; }        
        public double SemiMajorAxis { get; private set; }        
        public double SemiMinorAxis { get; private set; }        
        public double Orientation { get; private set; }
        #endregion IPositionSigmaObservation Implementation

        #region IObservation Implementation
        /// <summary>
        /// Every instance returns PositionSigma, whatever its values.
        /// </summary>
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.PositionSigma;
        #endregion IObservation Implementation
    }
}
