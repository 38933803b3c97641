/*
 * Mirrors external radio serial settings held in a native link parameter proxy. Values live in the
 * base class properties. Each overridden setter stores the value locally, then pushes it to the
 * external radio settings object, which is fetched from the proxy on every access. The constructor
 * assigns the proxy before calling UpdateFromProxy, because reading the settings needs ProxyObject
 * set. UpdateFromProxy copies the proxy values through the base setters, so a refresh never writes
 * them back to the proxy.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces;

namespace CorrectionSources
{
    internal class ExternalRadioSettingsBridge : LinkParameterExternalRadioSettings, IProxyObjectHolder<ILinkParameterProxy>
    {
        private ILinkParameterProxy proxy;

        /// <summary>
        /// The scan delegate is handed to the base class unchanged, and this class never calls it.
        /// </summary>
        public ExternalRadioSettingsBridge(ILinkParameterProxy proxyObject, Func<int, int, int, int, Parity, System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.Rtk.IRadioChannel>> radioScanDelegate)
            : base(radioScanDelegate)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override int BaudRate
        {
            get { return base.BaudRate; }
            set
            {
                base.BaudRate = value;
                SettingsProxy.setBaudRate(value);
            }
        }

        /// <summary>
        /// Unlike the other settings here, the channel id is only stored locally: it is neither
        /// written to the proxy nor reloaded by UpdateFromProxy.
        /// </summary>
        public override int ChannelId
        {
            get { return base.ChannelId; }
            set { base.ChannelId = value; }
        }

        public override int DataBits
        {
            get { return base.DataBits; }
            set
            {
                base.DataBits = value;
                SettingsProxy.setDataBits(value);
            }
        }

        public override Parity Parity
        {
            get { return base.Parity; }
            set
            {
                base.Parity = value;
                // Parity is converted through the mapping table to the proxy's parity type, and
                // UpdateFromProxy converts it back with MapValueToKey.
                SettingsProxy.setParity(MappingTable<ParityMap, Parity, ParityProxy>.Map.MapKeyToValue(value));
            }
        }

        public override int Port
        {
            get { return base.Port; }
            set
            {
                base.Port = value;
                SettingsProxy.setPort(value);
            }
        }

        public override int StopBits
        {
            get { return base.StopBits; }
            set
            {
                base.StopBits = value;
                SettingsProxy.setStopBits(value);
            }
        }

        private ILinkParameterExternalRadioSettingsProxy SettingsProxy
        {
            get { return ILinkParameterProxy.getLinkParameterExternalRadioSettings(ProxyObject); }
        }

        public ILinkParameterProxy ProxyObject
        {
            get { return proxy; }
            private set { proxy = value; }
        }

        public void UpdateFromProxy()
        {
            base.BaudRate = SettingsProxy.getBaudRate();
            base.DataBits = SettingsProxy.getDataBits();
            base.Parity = MappingTable<ParityMap, Parity, ParityProxy>.Map.MapValueToKey(SettingsProxy.getParity());
            base.Port = SettingsProxy.getPort();
            base.StopBits = SettingsProxy.getStopBits();
        }
    }
}
