/*
 * This is the shared abstract root of the radio rover and radio base settings. It adds no members
 * and only forwards the supported correction data formats to the advanced base class.
 */
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.Rtk;
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public abstract class CorrectionDataSourceRadioSettings : CorrectionDataSourceAdvancedBase, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceRadioSettings, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSourceAdvanced, TorvaDor.Interfaces.Gnss.Rtk.ICorrectionDataSource
    {
        protected CorrectionDataSourceRadioSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats) : base(correctionDataFormats)
        {
        }
    }
}
