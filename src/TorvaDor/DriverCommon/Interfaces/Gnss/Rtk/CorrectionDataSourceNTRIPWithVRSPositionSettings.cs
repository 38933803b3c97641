/*
 * Extends the NTRIP settings with a position of the rover. The position is sent with the request
 * for a virtual reference station. It reports NTRIP_VRS_Position as its type. User, password,
 * mount point and mount-point requests all come unchanged from the NTRIP settings.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceNTRIPWithVRSPositionSettings : CorrectionDataSourceNTRIPSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceNTRIPWithVRSPositionSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceNTRIPSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceTCPSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSource, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceAdvanced
    {
        /// <summary>
        /// The coordinates are required at construction, so the position is set from the start. It
        /// can still be replaced later through the Coordinates property.
        /// </summary>
        public CorrectionDataSourceNTRIPWithVRSPositionSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats, Coordinates coordinates) : base(supportedCorrectionDataFormats)
        {
            m_coordinates = coordinates;
        }
        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.NTRIP_VRS_Position;
            }
        }
        private Coordinates m_coordinates;
        public virtual Coordinates Coordinates
        {
            get
            {
                return m_coordinates;
            }

            set
            {
                m_coordinates = value;
            }
        }
    }
}
