/*
 * Holds a native RTK feature proxy for the XFill feature. No property is synchronized with the
 * proxy here, so UpdateFromProxy does nothing and the constructor does not call it.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class XFillFeatureBridge : RtkFeatureXFill, IProxyObjectHolder<IRTKFeatureProxy>
    {
        private IRTKFeatureProxy proxy;

        public XFillFeatureBridge(IRTKFeatureProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public IRTKFeatureProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
