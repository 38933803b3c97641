/*
 * Mirrors the user id of the RTK user identification feature held in a native RTK feature proxy.
 * Setting UserId stores it locally and writes it to the feature object, which is fetched from the
 * proxy on each access. UpdateFromProxy reads it back through the base setter without writing.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class UserIdFeatureBridge : RtkFeatureUserIdentification, IProxyObjectHolder<IRTKFeatureProxy>
    {
        private IRTKFeatureProxy proxy;

        public UserIdFeatureBridge(IRTKFeatureProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override string UserId
        {
            get { return base.UserId; }
            set
            {
                base.UserId = value;
                // A null user id reaches the proxy as an empty string, while the local value stays
                // null.
                FeatureProxy.setUserId(value != null ? value : string.Empty);
            }
        }

        private IRTKFeatureUserIdentificationProxy FeatureProxy
        {
            get { return IRTKFeatureProxy.getRTKFeatureUserIdentification(ProxyObject); }
        }

        public IRTKFeatureProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.UserId = FeatureProxy.getUserId();
        }
    }
}
