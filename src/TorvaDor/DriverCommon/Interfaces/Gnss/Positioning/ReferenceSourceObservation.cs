/*
 * Records a reference source as its coordinates, reference frame and epoch, all fixed by the
 * constructor, and identifies itself as a ReferenceSource observation.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ReferenceSourceObservation : IReferenceSourceObservation
    {
        #region CTOR
        /// <summary>
        /// Stores the three arguments without checking them. No member reassigns them afterwards,
        /// because the setters are private and only used here.
        /// </summary>
        public ReferenceSourceObservation(Coordinates coordinates, ReferenceFrame referenceFrame, double epoch)
        {            
            this.Coordinates = coordinates;            
            this.ReferenceFrame = referenceFrame;            
            this.Epoch = epoch;                      
        }
        #endregion CTOR       

        #region IReferenceSourceObservation Implementation

        public Coordinates Coordinates { get; private set; }        
        public ReferenceFrame ReferenceFrame { get; private set; }        
        /// <summary>
        /// The epoch is a double, the same type the reference system observation uses for its
        /// epoch.
        /// </summary>
        public double Epoch { get; private set; }
        #endregion IReferenceSourceObservation Implementation

        #region IObservation Implementation
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.ReferenceSource;
        #endregion IObservation Implementation
    }
}
