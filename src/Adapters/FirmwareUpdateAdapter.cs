/*
 * Exposes firmware update for a sensor through a firmware-update proxy taken from the interface
 * proxy at construction. Starting and cancelling an update are refused with NotConnectedException
 * unless the sensor reports Connected at that moment, and are otherwise forwarded unchanged.
 * Progress subscriptions go through a listener bridge container that is handed the proxy's own add
 * and remove methods. Native progress callbacks become ProgressEventArgs that are queued for later
 * dispatch.
 */
using System;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces.FirmwareUpdate;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    class FirmwareUpdateAdapter : SsiFirmwareUpdateBaseBeta
    {
        private readonly ProxySensor _proxySensor;
        private readonly ISsiFirmwareUpdateProxy _interface;
        private readonly ListenerBridgeContainer<ProgressEventArgs, FirmwareProgressListener> _rawMessageListenerBridgeContainerContainer;

        public FirmwareUpdateAdapter(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;
            _interface = ISsiFirmwareUpdateProxy.getSsiFirmwareUpdate(interfaceProxy);
            // The proxy's add and remove methods are passed as method groups, unlike the private
            // wrapper methods in the diagnostics adapter, so the container talks to the proxy
            // directly.
            _rawMessageListenerBridgeContainerContainer = new ListenerBridgeContainer<ProgressEventArgs, FirmwareProgressListener>(_proxySensor, _interface.addProgressListener, _interface.removeProgressListener);
        }

        public override event EventHandler<ProgressEventArgs> Progress
        {
            add { _rawMessageListenerBridgeContainerContainer.Add(value); }
            remove { _rawMessageListenerBridgeContainerContainer.Remove(value); }
        }

        public override void FirmwareUpdate(string filePath)
        {
            // The connection is checked on each call rather than at construction, because the
            // proxy is obtained in the constructor whatever the connection state is.
            if (_proxySensor.ConnectionState != TorvaDor.Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            _interface.firmwareUpdate(filePath);
        }

        public override void CancelFirmwareUpdate()
        {
            if (_proxySensor.ConnectionState != TorvaDor.Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }
            
            _interface.cancelFirmwareUpdate();
        }

        private class FirmwareProgressListener : IFirmwareUpdateProgressListenerProxy, IListenerBridge<ProgressEventArgs>
        {
            private IEventInvokeQueue<ProgressEventArgs> myEventInvokeQueue;
            public IEventInvokeQueue<ProgressEventArgs> EventInvokeQueue
            {
                get { return myEventInvokeQueue; }
                set { myEventInvokeQueue = value; }
            }

            private EventHandler<ProgressEventArgs> myEventHandler;
            public EventHandler<ProgressEventArgs> EventHandler
            {
                get { return myEventHandler; }
                set { myEventHandler = value; }
            }

            public override void onFirmwareUpdateProgress(int ratio)
            {
                var eventInvokeQueue = EventInvokeQueue;
                // Until the container assigns a queue, progress reports are dropped here, not
                // buffered; copying the property into a local first means the check and the
                // Enqueue use the same reference.
                if (eventInvokeQueue == null)
                {
                    return;
                }

                // The ratio is passed on as received, with no range check or scaling.
                eventInvokeQueue.Enqueue(new ProgressEventArgs(ratio));
            }
        }
    }
}
