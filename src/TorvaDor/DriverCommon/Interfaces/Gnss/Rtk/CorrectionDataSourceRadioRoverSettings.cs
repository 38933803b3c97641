/*
 * Describes a radio rover that receives corrections over radio. It adds only the index of the base
 * station to use, and it reports RadioRover as its type. Formats pass straight through to the
 * shared radio settings.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceRadioRoverSettings : CorrectionDataSourceRadioSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioRoverSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceAdvanced, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSource
    {
        public CorrectionDataSourceRadioRoverSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
        {
        }
        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.RadioRover;
            }
        }
        /// <summary>
        /// It has the same short type as the base's StationIndex. No range check or link to any
        /// base object is made when it is set.
        /// </summary>
        private short m_baseStationIndex;
        public virtual short BaseStationIndex
        {
            get
            {
                return m_baseStationIndex;
            }

            set
            {
                m_baseStationIndex = value;
            }
        }
    }
}
