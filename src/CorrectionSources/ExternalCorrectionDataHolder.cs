/*
 * Passes external correction data from the managed settings to a native link-parameter proxy. The
 * constructor binds a forwarder to the proxy and gives its input and reset methods to the base as
 * delegates. Calls made through those delegates reach the native external correction data
 * settings, which are looked up again from the proxy on each call.
 */
namespace CorrectionSources {
    using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using System.Diagnostics.CodeAnalysis;

    internal class ExternalCorrectionDataHolder : LinkParameterExternalCorrectionDataSettings, IProxyObjectHolder<ILinkParameterProxy> {
        private ILinkParameterProxy proxyObject;

        public ExternalCorrectionDataHolder(ILinkParameterProxy proxyObject)
            : this(new CorrectionDataForwarder { linkParameterProxy = proxyObject }) {
            this.ProxyObject = proxyObject;
            this.UpdateFromProxy();
        }

        private ExternalCorrectionDataHolder(CorrectionDataForwarder forwarder)
            : base(forwarder.ForwardInputCorrectionData, forwarder.ForwardResetCorrectionData) {
        }

        public ILinkParameterProxy ProxyObject {
            get { return this.proxyObject; }
            private set { this.proxyObject = value; }
        }
        public void UpdateFromProxy() {
        }

        private static void ResetProxyCorrectionData(ILinkParameterProxy proxyObject) {
            ILinkParameterProxy.getLinkParameterExternalCorrectionDataSettings(proxyObject).resetCorrectionData();
        }

        private static void InputProxyCorrectionData(byte[] data, uint length, ILinkParameterProxy proxyObject) {
            // The byte array and its length are passed to the native call exactly as given.
            ILinkParameterProxy.getLinkParameterExternalCorrectionDataSettings(proxyObject).inputCorrectionData(data, length);
        }

        private sealed class CorrectionDataForwarder {
            public ILinkParameterProxy linkParameterProxy;

            internal void ForwardInputCorrectionData(byte[] data, uint length) {
                InputProxyCorrectionData(data, length, this.linkParameterProxy);
            }

            internal void ForwardResetCorrectionData() {
                ResetProxyCorrectionData(this.linkParameterProxy);
            }
        }
    }
}
