/*
 * Mirrors the name of the PPP correction feature held in a native RTK feature proxy. Setting Name
 * stores it locally and writes it to the PPP feature object, which is fetched from the proxy on
 * every access. UpdateFromProxy refreshes the name without writing back.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class PppFeatureBridge : RtkFeaturePPP, IProxyObjectHolder<IRTKFeatureProxy>
    {
        private IRTKFeatureProxy proxy;

        public PppFeatureBridge(IRTKFeatureProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                base.Name = value;
                // A null name is sent to the proxy as an empty string.
                FeatureProxy.setName(value != null ? value : string.Empty);
            }
        }

        private IRTKFeaturePPPProxy FeatureProxy
        {
            get { return IRTKFeatureProxy.getRTKFeaturePPP(ProxyObject); }
        }

        public IRTKFeatureProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.Name = FeatureProxy.getName();
        }
    }
}
