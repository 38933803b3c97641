/*
 * Settings for a correction link through the receiver's internal modem; the only value is a PIN,
 * stored as given and null until set.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterInternalModemSettings : ILinkParameterInternalModemSettings
    {
        private string _pin;

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.InternalModem;
        }

        public virtual string Pin
        {
            get => this._pin;
            set => this._pin = value;
        }

        public LinkParameterInternalModemSettings()
        {
        }
    }
}
