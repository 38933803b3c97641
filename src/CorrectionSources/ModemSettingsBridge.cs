/*
 * Mirrors the internal modem PIN held in a native link parameter proxy. Setting Pin stores it
 * locally and writes it to the proxy's modem settings, while UpdateFromProxy reads it back through
 * the base setter without writing.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class ModemSettingsBridge : LinkParameterInternalModemSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        private ILinkParameterProxy proxy;

        public ModemSettingsBridge(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override string Pin
        {
            get { return base.Pin; }
            set
            {
                base.Pin = value;
                // A null PIN reaches the proxy as an empty string, while the local value stays
                // null.
                ILinkParameterProxy.getLinkParameterInternalModemSettings(ProxyObject).setPin(value != null ? value : string.Empty);
            }
        }

        public ILinkParameterProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.Pin = ILinkParameterProxy.getLinkParameterInternalModemSettings(ProxyObject).getPin();
        }
    }
}
