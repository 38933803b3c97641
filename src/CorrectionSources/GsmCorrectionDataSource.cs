/*
 * Mirrors a GSM dial-in correction source held by a driver proxy as a local settings object. On
 * construction it copies the proxy's data format and dial strings into the base class. Each
 * overridden setter first updates the base value and then writes it back to the proxy's GSM
 * settings. Dial-in status callbacks from the proxy come through the nested listener bridge, which
 * maps the proxy status enum to the public one and queues an event. The nested status map supplies
 * that translation.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverCommon;

namespace CorrectionSources
{
    /// <summary>
    /// Getters return the base-class copy, so a value changed on the proxy side is only seen here
    /// after UpdateFromProxy runs again.
    /// </summary>
    internal class GsmCorrectionDataSource : CorrectionDataSourceGSMInternalSettings, IProxyObjectHolder<ICorrectionDataSourceProxy>
    {
        /// <summary>
        /// Bridges managed DialInStatusChanged handlers to proxy listeners, using the add and
        /// remove methods of the GSM settings proxy.
        /// </summary>
        private readonly ListenerBridgeContainer<DialInStatusChangedEventArgs, DialInStatusListener> dialInStatusListeners;

        private ICorrectionDataSourceProxy proxy;

        /// <summary>
        /// ProxyObject must be assigned first, because UpdateFromProxy and the GsmSettings method
        /// groups both read it. The method groups capture the settings object returned at this
        /// moment, so listener add and remove always go to that instance.
        /// </summary>
        public GsmCorrectionDataSource(SensorBase proxySensor, ICorrectionDataSourceProxy proxyObject)
            : base(CorrectionDataFormatTable.ListCorrectionDataFormats(proxyObject.getCorrectionDataSourceAdvanced()))
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
            dialInStatusListeners = new ListenerBridgeContainer<DialInStatusChangedEventArgs, DialInStatusListener>(proxySensor, GsmSettings.addDialInStatusListener, GsmSettings.removeDialInStatusListener);
        }

        /// <summary>
        /// Handlers are handed to the listener container rather than stored in a field of this
        /// class.
        /// </summary>
        public override event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged
        {
            add
            {
                dialInStatusListeners.Add(value);
            }
            remove
            {
                dialInStatusListeners.Remove(value);
            }
        }

        /// <summary>
        /// Each dial setter follows the same pattern: the base keeps the value as given, including
        /// null, while the proxy receives string.Empty instead of null. For example, DialCommand =
        /// null leaves base.DialCommand null and sends "" to the proxy.
        /// </summary>
        public override string DialCommand
        {
            get
            {
                return base.DialCommand;
            }
            set
            {
                base.DialCommand = value;
                GsmSettings.setDialCommand(value ?? string.Empty);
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
                GsmSettings.setDialInNumber(value ?? string.Empty);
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
                GsmSettings.setDialInitCommand(value ?? string.Empty);
            }
        }

        /// <summary>
        /// The public format is translated to the proxy enum through the format mapping table
        /// before it is written to the GSM settings.
        /// </summary>
        public override CorrectionDataFormat DataFormat
        {
            get
            {
                return base.DataFormat;
            }
            set
            {
                base.DataFormat = value;
                GsmSettings.setDataFormat(MappingTable<CorrectionDataFormatTable, CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Fetched from the proxy on every access rather than cached.
        /// </summary>
        private ICorrectionDataSourceGSMInternalSettingsProxy GsmSettings
        {
            get
            {
                return ProxyObject.getCorrectionDataSourceGSMInternalSettings();
            }
        }

        public ICorrectionDataSourceProxy ProxyObject
        {
            get
            {
                return proxy;
            }

            private set
            {
                proxy = value;
            }
        }

        /// <summary>
        /// Writes to the base properties directly, not through the overridden setters, so
        /// refreshing does not push the same values straight back to the proxy. The format is
        /// mapped from the proxy enum back to the public one.
        /// </summary>
        public void UpdateFromProxy()
        {
            base.DataFormat = MappingTable<CorrectionDataFormatTable, TorvaDor.Interfaces.Gnss.Rtk.CorrectionDataFormat, CorrectionDataFormatProxy>.Map.MapValueToKey(GsmSettings.getDataFormat());
            base.DialCommand = GsmSettings.getDialCommand();
            base.DialInNumber = GsmSettings.getDialInNumber();
            base.DialInitCommand = GsmSettings.getDialInitCommand();
        }


        /// <summary>
        /// Seven one-to-one pairs between the public dial status enum and its proxy counterpart,
        /// filled by Fill and used in both directions.
        /// </summary>
        private class GsmModemDialStatusMap : MappingTable<GsmModemDialStatusMap, GSMModemDialStatus, GSMModemDialStatusProxy>
        {
            protected override void Fill()
            {
                base.Add(GSMModemDialStatus.CheckNetWork, GSMModemDialStatusProxy.GSMModem_CheckNetWork);
                base.Add(GSMModemDialStatus.CheckPin, GSMModemDialStatusProxy.GSMModem_CheckPin);
                base.Add(GSMModemDialStatus.Connected, GSMModemDialStatusProxy.GSMModem_Connected);
                base.Add(GSMModemDialStatus.Dialing, GSMModemDialStatusProxy.GSMModem_Dialing);
                base.Add(GSMModemDialStatus.HangingUp, GSMModemDialStatusProxy.GSMModem_HangingUp);
                base.Add(GSMModemDialStatus.Init, GSMModemDialStatusProxy.GSMModem_Init);
                base.Add(GSMModemDialStatus.Prepare, GSMModemDialStatusProxy.GSMModem_Prepare);
            }
        }

        /// <summary>
        /// The queue and handler are held in properties that are set from outside this class.
        /// </summary>
        private class DialInStatusListener : IDialInStatusListenerProxy, IListenerBridge<DialInStatusChangedEventArgs>
        {
            private IEventInvokeQueue<DialInStatusChangedEventArgs> eventInvokeQueue;

            private EventHandler<DialInStatusChangedEventArgs> eventHandler;

            public IEventInvokeQueue<DialInStatusChangedEventArgs> EventInvokeQueue
            {
                get
                {
                    return eventInvokeQueue;
                }
                set
                {
                    eventInvokeQueue = value;
                }
            }

            public EventHandler<DialInStatusChangedEventArgs> EventHandler
            {
                get
                {
                    return eventHandler;
                }
                set
                {
                    eventHandler = value;
                }
            }

            /// <summary>
            /// If no queue has been assigned yet, the update is dropped. Otherwise the proxy status
            /// is mapped to GSMModemDialStatus and enqueued, and this method does not call the
            /// handler itself.
            /// </summary>
            public override void onDialInStatusChanged(DialInStatusUpdateProxy dialInStatusUpdate)
            {
                IEventInvokeQueue<DialInStatusChangedEventArgs> iEventInvokeQueue = EventInvokeQueue;
                if (iEventInvokeQueue == null)
                {
                    return;
                }
                iEventInvokeQueue.Enqueue(new DialInStatusChangedEventArgs(MappingTable<GsmModemDialStatusMap, GSMModemDialStatus, GSMModemDialStatusProxy>.Map.MapValueToKey(dialInStatusUpdate.getStatus())));
            }
        }
    }
}
