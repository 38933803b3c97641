/*
 * Wraps one RTK progress status given to the constructor and reports the RtkProgress observation
 * type. The status is exposed read-only.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RtkProgressObservation : IRtkProgressObservation
    {
        #region CTOR
        public RtkProgressObservation(RTKProgressStatus rtkProgressStatus)
        {            
            this.RTKProgressStatus = rtkProgressStatus;                      
        }
        #endregion CTOR

        #region IRtkProgressObservation Implementation
        
        /// <summary>
        /// Code outside the class cannot set it, and no member reassigns it after construction.
        /// </summary>
        public RTKProgressStatus RTKProgressStatus { get; private set; }
        #endregion IRtkProgressObservation Implementation

        #region IObservation Implementation
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.RtkProgress;
        #endregion IObservation Implementation
    }
}
