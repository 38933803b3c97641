/*
 * Holds a native link-parameter proxy for the internal Bluetooth link settings, adding no
 * behaviour of its own beyond storing that proxy.
 */
namespace CorrectionSources {
    using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;

    internal class InternalBluetoothSettingsHolder : LinkParameterInternalBluetoothSettings, IProxyObjectHolder<ILinkParameterProxy> {
        private ILinkParameterProxy proxyObject;

        /// <summary>
        /// Only the proxy reference is stored, and no native values are read into the base settings
        /// here.
        /// </summary>
        public InternalBluetoothSettingsHolder(ILinkParameterProxy proxyObject) {
            this.ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject {
            get => this.proxyObject;
            private set => this.proxyObject = value;
        }

        public void UpdateFromProxy() {
        }
    }
}
