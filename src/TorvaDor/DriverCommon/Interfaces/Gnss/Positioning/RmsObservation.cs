/*
 * Holds one RMS value, set by the constructor and never changed afterwards, and reports the Rms
 * observation type for every instance.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RmsObservation : IRmsObservation
    {
        #region CTOR
        public RmsObservation(double rms)
        {
            this.Rms = rms;            
        }
        #endregion CTOR

        #region IRmsObservation Implementation
        
        /// <summary>
        /// The setter is private: only this class can assign the value, and only the constructor
        /// does.
        /// </summary>
        public double Rms { get; private set; }
        #endregion IRmsObservation Implementation

        #region IObservation Implementation
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.Rms;
        #endregion IObservation Implementation
    }
}
