/*
 * Wraps a single ratio value captured at construction and reports the RatioAtInitialization
 * observation type. The value is stored exactly as passed, with no range check.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RatioAtInitializationObservation : IRatioAtInitializationObservation
    {        
        #region CTOR
        public RatioAtInitializationObservation(double ratio)
        {            
            this.Ratio = ratio;                        
        }
        #endregion CTOR      

        #region IRatioAtInitializationObservation Implementation
        
        public double Ratio { get; private set; }
        #endregion IRatioAtInitializationObservation Implementation

        #region IObservation Implementation
        /// <summary>
        /// Returns the same constant for every instance, whatever the ratio.
        /// </summary>
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.RatioAtInitialization;
        #endregion IObservation Implementation
    }
}
