/*
 * Settings for a GSM source on an internal modem. They keep the dialing strings and event of the
 * GSM base and add only GSMInternal as their Type.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System.Collections.Generic;
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourceGSMInternalSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMInternalSettings
    {
        public CorrectionDataSourceGSMInternalSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.GSMInternal;
            }
        }
    }
}
