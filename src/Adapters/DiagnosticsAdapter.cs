/*
 * Wraps a diagnostics proxy in the SsiDiagnosticsBase API. Set commands pass straight through to
 * the proxy, and get commands read into a fixed scratch buffer whose filled part is returned as a
 * trimmed copy. Raw-message subscriptions go through a listener bridge container, which registers
 * and unregisters native listeners through addRawListener and removeRawListener. Incoming raw
 * messages are put on each listener's event invoke queue rather than raised directly.
 */
using System;
using TorvaDor.DriverCommon.Interfaces;
using TorvaDor.DriverCommon.Interfaces.Diagnostics;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Diagnostics;

namespace Adapters
{
    class DiagnosticsAdapter : SsiDiagnosticsBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly ISsiDiagnosticsProxy _interface;
        /// <summary>
        /// The container is built once, with the sensor and the two registration callbacks, and the
        /// RawMessageReceived add and remove accessors only delegate to it.
        /// </summary>
        private ListenerBridgeContainer<RawMessageArgs, RawMessageListener> _rawMessageListenerBridgeContainerContainer;

        public DiagnosticsAdapter(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;
            _interface = ISsiDiagnosticsProxy.getSsiDiagnostics(interfaceProxy);
            _rawMessageListenerBridgeContainerContainer = new ListenerBridgeContainer<RawMessageArgs, RawMessageListener>(_proxySensor, addRawListener, removeRawListener);
        }

        public override event EventHandler<RawMessageArgs> RawMessageReceived
        {
            add { _rawMessageListenerBridgeContainerContainer.Add(value); }
            remove { _rawMessageListenerBridgeContainerContainer.Remove(value); }
        }

        public override void SendSetCommand(uint msgCode, byte[] data, uint dataLength)
        {
            _interface.sendSetCommand(msgCode, data, dataLength);
        }

        public override byte[] SendGetCommand(uint msgCode, byte[] data, uint dataLength)
        {
            // The scratch buffer is 1048576 bytes (1 MiB) and is allocated on every call; only the
            // first length bytes reported by the proxy are copied out.
            byte[] readBuffer = new byte[1048576];
            uint length = _interface.sendGetCommand(msgCode, data, dataLength, readBuffer);
            // A reported length of 12 gives a 12-byte array copied from the start of the buffer,
            // while a length of 0 gives null rather than an empty array, so callers must check for
            // null.
            if(length > 0) // received data
            {
                byte[] result = new byte[length];
                Array.Copy(readBuffer, result, length);
                return result;
            }
            return null;
        }

        private void addRawListener(RawMessageListener value)
        {
            _interface.addRawMessageListener(value);
        }

        private void removeRawListener(RawMessageListener value)
        {
            _interface.removeRawMessageListener(value);
        }

        internal class RawMessageListener : IRawMessageListenerProxy, IListenerBridge<RawMessageArgs>
        {
            public IEventInvokeQueue<RawMessageArgs> EventInvokeQueue { get; set; }
            public EventHandler<RawMessageArgs> EventHandler { get; set; }

            public override void onRawMessageUpdate(int msgcode, byte[] data)
            {
                // The message is only queued here and the EventHandler property is not read, so
                // the handler runs when the queue dispatches rather than on the proxy's callback.
                EventInvokeQueue.Enqueue(new RawMessageArgs(msgcode, data));
            }
        }
    }

}
