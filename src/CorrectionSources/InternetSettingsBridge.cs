/*
 * Mirrors internal internet connection settings held in a native link parameter proxy. Each setter
 * stores the value in the base property, then writes it to the internet settings object fetched
 * from the proxy on each access. UpdateFromProxy reloads all four values through the base setters
 * without writing back, so the proxy must be assigned before the constructor calls it.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal partial class InternetSettingsBridge : LinkParameterInternalInternetSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        private ILinkParameterProxy proxy;

        public InternetSettingsBridge(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override string APN
        {
            get { return base.APN; }
            set
            {
                base.APN = value;
                // The APN is passed to the proxy as given, without the null-to-empty substitution
                // the other setters apply.
                SettingsProxy.setAPN(value);
            }
        }

        public override string Password
        {
            get { return base.Password; }
            set
            {
                base.Password = value;
                // A null password is sent to the proxy as an empty string while the local property
                // keeps null, and Pin and User follow the same rule.
                SettingsProxy.setPassword(value != null ? value : string.Empty);
            }
        }

        public override string Pin
        {
            get { return base.Pin; }
            set
            {
                base.Pin = value;
                SettingsProxy.setPIN(value != null ? value : string.Empty);
            }
        }

        public override string User
        {
            get { return base.User; }
            set
            {
                base.User = value;
                SettingsProxy.setUser(value != null ? value : string.Empty);
            }
        }

        private ILinkParameterInternalInternetSettingsProxy SettingsProxy
        {
            get { return ILinkParameterProxy.getLinkParameterInternalInternetSettings(ProxyObject); }
        }

        public ILinkParameterProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.APN = SettingsProxy.getAPN();
            base.Password = SettingsProxy.getPassword();
            base.Pin = SettingsProxy.getPIN();
            base.User = SettingsProxy.getUser();
        }
    }
}
