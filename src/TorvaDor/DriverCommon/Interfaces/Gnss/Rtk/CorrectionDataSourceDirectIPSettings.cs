/*
 * Direct-IP correction settings reuse the TCP settings of CorrectionDataSourceAdvancedTCP without
 * change. The format list passes straight to the parent, and the class only reports DirectIP as
 * its Type.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System.Collections.Generic;

    using TorvaDor.Interfaces.Gnss;
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourceDirectIPSettings : CorrectionDataSourceAdvancedTCP, ICorrectionDataSourceDirectIPSettings
    {
        public CorrectionDataSourceDirectIPSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.DirectIP;
            }
        }
    }
}
