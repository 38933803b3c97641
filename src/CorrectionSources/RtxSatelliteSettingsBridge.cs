/*
 * Holds a native link parameter proxy for RTX satellite settings. This class reads no value from
 * the proxy and writes none to it, so UpdateFromProxy has nothing to refresh and the constructor
 * skips it.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class RtxSatelliteSettingsBridge : LinkParameterRTXSatelliteSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        private ILinkParameterProxy proxy;

        public RtxSatelliteSettingsBridge(ILinkParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public ILinkParameterProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
        }
    }
}
