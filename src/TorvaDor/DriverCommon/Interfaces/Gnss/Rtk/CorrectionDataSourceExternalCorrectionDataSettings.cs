/*
 * External correction settings add nothing to the advanced base except reporting ExternalRTK as
 * their Type. The format list passes straight to the parent.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System.Collections.Generic;
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourceExternalCorrectionDataSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceExternalCorrectionDataSettings
    {
        /// <summary>
        /// The constructor is protected, so only derived classes can create this settings object.
        /// </summary>
        protected CorrectionDataSourceExternalCorrectionDataSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.ExternalRTK;
            }
        }
    }
}
