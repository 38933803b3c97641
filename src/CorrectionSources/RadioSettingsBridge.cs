/*
 * Mirrors the internal radio channel id held in a native link parameter proxy. Setting ChannelId
 * stores it locally and writes it to the proxy's internal radio settings. UpdateFromProxy reads it
 * back through the base setter, so nothing is written during a refresh.
 */
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace CorrectionSources
{
    internal class RadioSettingsBridge : LinkParameterInternalRadioSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        private ILinkParameterProxy proxy;

        /// <summary>
        /// The scan delegate is passed to the base class unchanged, and this class never calls it.
        /// </summary>
        public RadioSettingsBridge(ILinkParameterProxy proxyObject, System.Func<System.Collections.Generic.IEnumerable<IRadioChannel>> radioScanDelegate)
            : base(radioScanDelegate)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override int ChannelId
        {
            get
            {
                return base.ChannelId;
            }
            set
            {
                base.ChannelId = value;
                ILinkParameterProxy.getLinkParameterInternalRadioSettings(ProxyObject).setChannelID(value);
            }
        }

        public ILinkParameterProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.ChannelId = ILinkParameterProxy.getLinkParameterInternalRadioSettings(ProxyObject).getChannelID();
        }
    }
}
