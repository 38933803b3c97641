/*
 * Wraps native correction-data-source proxies as managed settings objects for three source kinds:
 * external, GSM dial-in and PPP service. Each wrapper keeps its values in the base class, where
 * the getters read them. Each setter stores the value there first and then writes it through to
 * the proxy. UpdateFromProxy goes the other way and pulls every value from the proxy into the
 * base, mapping data formats between the managed and proxy enums through
 * CorrectionDataFormatTable.Map. The GSM wrapper also turns proxy dial-in status callbacks into a
 * managed event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace CorrectionSources
{
    /// <summary>
    /// Exposes only a data format for an external correction source, backed by the advanced
    /// settings interface of the proxy.
    /// </summary>
    internal class ExternalCorrectionSource : TorvaDor.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceExternalCorrectionDataSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// The base receives the list of formats the proxy's advanced interface offers. The
        /// constructor does not read the current format, so DataFormat keeps the base default until
        /// UpdateFromProxy is called.
        /// </summary>
        public ExternalCorrectionSource(ICorrectionDataSourceProxy proxyObject)
            : base(CorrectionDataFormatTable.ListCorrectionDataFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxyObject)))
        {
            ProxyObject = proxyObject;
        }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

        #region CorrectionDataSourceExternalSettings interface
        public override TorvaDor.Interfaces.Gnss.Rtk.CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;
                // MapKeyToValue converts the managed format into the proxy's format value before
                // it is pushed to the advanced interface.
                ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).setDataFormat(CorrectionDataFormatTable.Map.MapKeyToValue(value));
            }
        }

        #endregion

        /// <summary>
        /// Overwrites the cached format through base so the overridden setter is bypassed and
        /// nothing is written back to the proxy.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = CorrectionDataFormatTable.Map.MapValueToKey(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(ProxyObject).getDataFormat());
        }

    }

    internal partial class GsmCorrectionSource : TorvaDor.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourceGSMExternalSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Is handed the proxy's add and remove methods for dial-in status listeners, so that
        /// subscriptions to DialInStatusChanged are routed through it.
        /// </summary>
        private readonly ListenerBridgeContainer<DialInStatusChangedEventArgs, DialInStatusListener> m_DialInStatusChanged;

        public GsmCorrectionSource(TorvaDor.DriverCommon.SensorBase proxySensor, ICorrectionDataSourceProxy proxyObject) 
            : base(CorrectionDataFormatTable.ListCorrectionDataFormats(ICorrectionDataSourceProxy.getCorrectionDataSourceAdvanced(proxyObject)))
        {
            // ProxyObject must be assigned before UpdateFromProxy runs, because every proxy
            // accessor below dereferences it.
            ProxyObject = proxyObject;
            UpdateFromProxy();
            // The container is built after UpdateFromProxy, so no status listener exists while the
            // initial values are read.
            m_DialInStatusChanged = new ListenerBridgeContainer<DialInStatusChangedEventArgs, DialInStatusListener>(proxySensor, new Action<DialInStatusListener>(ICorrectionDataSourceGSMExternalSettings.addDialInStatusListener), 
                new Action<DialInStatusListener>(ICorrectionDataSourceGSMExternalSettings.removeDialInStatusListener));
        }

        #region CorrectionDataSourceGSMExternalSettings interface
        /// <summary>
        /// Handlers are stored by the bridge container rather than a local delegate field.
        /// </summary>
        public override event EventHandler<TorvaDor.Interfaces.Gnss.Rtk.DialInStatusChangedEventArgs> DialInStatusChanged
        {
            add { m_DialInStatusChanged.Add(value); }
            remove { m_DialInStatusChanged.Remove(value); }
        }

        public override string DialCommand
        {
            get
            {
                return base.DialCommand;
            }
            set
            {
                base.DialCommand = value;
                // A null command stays null in the base, while the proxy receives an empty string
                // instead. For example, assigning null gives DialCommand == null, and the proxy
                // gets "".
                ICorrectionDataSourceGSMExternalSettings.setDialCommand(value != null ? value : string.Empty);
            }
        }

        public override string DialInNumber
        {
            get
            {
                return base.DialInNumber;
            }
            set
            {
                base.DialInNumber = value;
                ICorrectionDataSourceGSMExternalSettings.setDialInNumber(value != null ? value : string.Empty);
            }
        }

        public override string DialInitCommand
        {
            get
            {
                return base.DialInitCommand;
            }
            set
            {
                base.DialInitCommand = value;
                ICorrectionDataSourceGSMExternalSettings.setDialInitCommand(value != null ? value : string.Empty);
            }
        }

        /// <summary>
        /// Same write-through pattern as the string settings, but the managed format is mapped to
        /// the proxy value, and no null substitution applies.
        /// </summary>
        public override TorvaDor.Interfaces.Gnss.Rtk.CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;
                ICorrectionDataSourceGSMExternalSettings.setDataFormat(CorrectionDataFormatTable.Map.MapKeyToValue(value));
            }
        }

        public override string HangUpCommand
        {
            get
            {
                return base.HangUpCommand;
            }
            set
            {
                base.HangUpCommand = value;
                ICorrectionDataSourceGSMExternalSettings.setHangUpCommand(value != null ? value : string.Empty);
            }
        }
        #endregion
        
        private ICorrectionDataSourceProxy
            m_ProxyObject;

        public ICorrectionDataSourceProxy ProxyObject
        {
            get { return m_ProxyObject; }
            private set { m_ProxyObject = value; }
        }

        /// <summary>
        /// Fetches the GSM external settings interface from the proxy anew on every access instead
        /// of caching it.
        /// </summary>
        private ICorrectionDataSourceGSMExternalSettingsProxy ICorrectionDataSourceGSMExternalSettings { get { return ICorrectionDataSourceProxy.getCorrectionDataSourceGSMExternalSettings(ProxyObject); } }

        private static ICorrectionDataSourceGSMInternalSettingsProxy ICorrectionDataSourceGSMInternalSettings(ICorrectionDataSourceProxy proxyObject) { return ICorrectionDataSourceProxy.getCorrectionDataSourceGSMInternalSettings(proxyObject); }

        /// <summary>
        /// Reads all five GSM settings through base assignments, so no value is echoed back to the
        /// proxy while refreshing.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DialCommand = ICorrectionDataSourceGSMExternalSettings.getDialCommand();
            base.DialInNumber = ICorrectionDataSourceGSMExternalSettings.getDialInNumber();
            base.DialInitCommand = ICorrectionDataSourceGSMExternalSettings.getDialInitCommand();
            base.DataFormat = CorrectionDataFormatTable.Map.MapValueToKey(ICorrectionDataSourceGSMExternalSettings.getDataFormat());
            base.HangUpCommand = ICorrectionDataSourceGSMExternalSettings.getHangUpCommand();
        }

        /// <summary>
        /// Pairs seven managed modem dial statuses with their proxy counterparts, and is used in
        /// reverse to translate incoming status updates.
        /// </summary>
        private class DialStatusMap : TorvaDor.DriverCommon.MappingTable<DialStatusMap, TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus, GSMModemDialStatusProxy>
        {
            protected override void Fill()
            {
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.CheckNetwork, GSMModemDialStatusProxy.GSMModem_CheckNetWork);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.CheckPin, GSMModemDialStatusProxy.GSMModem_CheckPin);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.Connected, GSMModemDialStatusProxy.GSMModem_Connected);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.Dialing, GSMModemDialStatusProxy.GSMModem_Dialing);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.HangingUp, GSMModemDialStatusProxy.GSMModem_HangingUp);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.Init, GSMModemDialStatusProxy.GSMModem_Init);
                base.Add(TorvaDor.Interfaces.Gnss.Rtk.GSMModemDialStatus.Prepare, GSMModemDialStatusProxy.GSMModem_Prepare);
            }
        }

        #region DialInStatusListener class

        /// <summary>
        /// Forwards dial-in status notifications from the native side as events
        /// by implementing the interface IDialInStatusListenerProxy.
        /// </summary>
        private class DialInStatusListener : IDialInStatusListenerProxy, IListenerBridge<DialInStatusChangedEventArgs>
        {
            private IEventInvokeQueue<DialInStatusChangedEventArgs> mEventInvokeQueue;

            private EventHandler<DialInStatusChangedEventArgs> mEventHandler;

            public IEventInvokeQueue<DialInStatusChangedEventArgs> EventInvokeQueue
            {
                get
                {
                    return mEventInvokeQueue;
                }
                set
                {
                    mEventInvokeQueue = value;
                }
            }

            public EventHandler<DialInStatusChangedEventArgs> EventHandler
            {
                get
                {
                    return mEventHandler;
                }
                set
                {
                    mEventHandler = value;
                }
            }

            /// <summary>
            /// Runs when the native side reports a status change, and hands the event off to the
            /// queue instead of raising it directly.
            /// </summary>
            public override void onDialInStatusChanged(DialInStatusUpdateProxy dialInStatusUpdate)
            {
                // Notifications that arrive before a queue has been attached are dropped.
                if (EventInvokeQueue == null) return;
                // The proxy status is mapped back to the managed GSMModemDialStatus before the
                // event args are built.
                EventInvokeQueue.Enqueue(new DialInStatusChangedEventArgs(DialStatusMap.Map.MapValueToKey(dialInStatusUpdate.getStatus())));
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds only a service name, backed by the PPP service settings interface of the proxy.
    /// </summary>
    internal class PppServiceSettings : TorvaDor.DriverCommon.Interfaces.Gnss.Rtk.CorrectionDataSourcePPPServiceSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        public PppServiceSettings(ICorrectionDataSourceProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // UpdateFromProxy is virtual and called from the constructor, so an override in a
            // derived class runs before that class's own constructor body.
            UpdateFromProxy();
        }

        #region CorrectionDataSourcePPPServiceSettings interface
        public override String Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                // Passes Name, which returns the base.Name just assigned, so the proxy gets the
                // same value; here a null is not replaced by an empty string.
                ICorrectionDataSourcePPPServiceSettings.setName(Name);
            }
        }
        #endregion

        /// <summary>
        /// Obtains the PPP settings interface from the proxy on each use.
        /// </summary>
        private ICorrectionDataSourcePPPServiceSettingsProxy ICorrectionDataSourcePPPServiceSettings { get { return ICorrectionDataSourceProxy.getCorrectionDataSourcePPPServiceSettings(ProxyObject); } }

        public ICorrectionDataSourceProxy ProxyObject { get; private set; }

 
        public virtual void UpdateFromProxy()
        {
            // Assigns through base so refreshing from the proxy does not call setName again.
            base.Name = ICorrectionDataSourcePPPServiceSettings.getName();
        }
    }
}
