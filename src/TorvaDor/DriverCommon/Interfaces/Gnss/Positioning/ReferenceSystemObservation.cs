/*
 * Describes a reference system by its frame, tectonic plate, epoch and a global EPSG identifier,
 * and reports the ReferenceSystem observation type. The two constructors differ only in whether
 * the caller supplies the identifier.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class ReferenceSystemObservation : IReferenceSystemObservation
    {
        #region CTOR
        /// <summary>
        /// Without an identifier, GlobalEpsgId is set to an empty string rather than left null, so
        /// objects built through this overload always expose a non-null string.
        /// </summary>
        public ReferenceSystemObservation(ReferenceFrame referenceFrame, TectonicPlate tectonicPlate, double epoch)
        {
            this.ReferenceFrame = referenceFrame;            
            this.TectonicPlate = tectonicPlate;
            this.Epoch = epoch;            
            this.GlobalEpsgId = "";
        }

        /// <summary>
        /// The identifier is stored exactly as passed, so null can get through here, unlike with
        /// the shorter constructor. The other three values are set the same way in both.
        /// </summary>
        public ReferenceSystemObservation(ReferenceFrame referenceFrame, TectonicPlate tectonicPlate, double epoch, string globalEpsgId)
        {            
            this.ReferenceFrame = referenceFrame;            
            this.GlobalEpsgId = globalEpsgId;            
            this.TectonicPlate = tectonicPlate;            
            this.Epoch = epoch;                       
        }
        #endregion CTOR        

        #region IReferenceSystemObservation Implementation
        public ReferenceFrame ReferenceFrame { get; private set; }        
        public TectonicPlate TectonicPlate { get; private set; }        
        public double Epoch { get; private set; }        
        public string GlobalEpsgId { get; private set; }
        #endregion IReferenceSystemObservation Implementation

        #region IObservation Implementation
        public ObservationType ObservationType => TorvaDor.Interfaces.Gnss.Positioning.ObservationType.ReferenceSystem;
        #endregion IObservation Implementation
    }
}
