/*
 * Settings for a GSM source on an external modem. They report GSMExternal as their Type and add a
 * hang-up command to the dialing strings in the GSM base.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System.Collections.Generic;
    using TorvaDor.Interfaces.Gnss.Rtk;

    public class CorrectionDataSourceGSMExternalSettings : CorrectionDataSourceGSMBaseSettings, ICorrectionDataSourceGSMExternalSettings
    {
        /// <summary>
        /// Null until assigned, and the setter stores any value as given.
        /// </summary>
        private string _hangUpCommand;

        public CorrectionDataSourceGSMExternalSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        public override CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.GSMExternal;
            }
        }

        public virtual string HangUpCommand
        {
            get
            {
                return _hangUpCommand;
            }

            set
            {
                _hangUpCommand = value;
            }
        }
    }
}
