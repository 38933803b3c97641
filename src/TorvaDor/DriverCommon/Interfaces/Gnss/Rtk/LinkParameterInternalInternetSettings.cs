/*
 * Holds the settings for a correction link over the receiver's internal internet connection: PIN,
 * APN, user name and password. Each is a plain stored string, null until set, with no validation.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterInternalInternetSettings : ILinkParameterInternalInternetSettings
    {
        private string _pin;
        private string _apn;
        private string _user;
        private string _password;

        public virtual string Pin
        {
            get => this._pin;
            set => this._pin = value;
        }

        public virtual string APN
        {
            get => this._apn;
            set => this._apn = value;
        }

        public virtual string User
        {
            get => this._user;
            set => this._user = value;
        }

        /// <summary>
        /// Kept as plain text in memory and returned unchanged by the getter.
        /// </summary>
        public virtual string Password
        {
            get => this._password;
            set => this._password = value;
        }

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.InternalInternet;
        }
    }
}
