/*
 * Describes a radio base station that acts as a correction source. It adds the station's
 * coordinates, name, code and a short station index to the shared radio settings, and it reports
 * RadioBase as its type. All properties are plain stored values with no validation. The
 * constructor takes no coordinates, so Coordinates holds its type's default until someone assigns
 * it.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class CorrectionDataSourceRadioBaseSettings : CorrectionDataSourceRadioSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioBaseSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceAdvanced, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSource, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceBaseSettings
    {
        public CorrectionDataSourceRadioBaseSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
        {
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
        private string m_name;
        public virtual string Name
        {
            get
            {
                return m_name;
            }

            set
            {
                m_name = value;
            }
        }
        private string m_code;
        public virtual string Code
        {
            get
            {
                return m_code;
            }

            set
            {
                m_code = value;
            }
        }
        /// <summary>
        /// The value is stored as given. A negative or out-of-range index is not rejected here.
        /// </summary>
        private short m_stationIndex;
        public virtual short StationIndex
        {
            get
            {
                return m_stationIndex;
            }

            set
            {
                m_stationIndex = value;
            }
        }
        /// <summary>
        /// This override is what tells callers working through the common interfaces that this
        /// source is a base station rather than a rover.
        /// </summary>
        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.RadioBase;
            }
        }
    }
}
