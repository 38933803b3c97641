/*
 * Adapts an ICommunicator to the ICommunicatorProxy bridge type. Connect, cancel, disconnect and
 * pushMessage forward directly. Received messages are passed on with their length as an unsigned
 * 32-bit value. Connection-state listeners are routed through a KeyedEventRelay that is given
 * functions to attach and detach handlers on the communicator's ConnectionStateChanged event.
 */
using System;
using Adapters;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Connection {
	public class CommunicatorProxy : ICommunicatorProxy {
		private readonly ICommunicator communicator;

		private readonly KeyedEventRelay<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs>
			connectionStateChangedListenerWrapper;

		public CommunicatorProxy( ICommunicator communicator ) {
			this.communicator = communicator;
			// The relay's dispatch lambda converts each ConnectionState to its
			// ConnectionStateProxy counterpart through the ConnectionStateMap table before calling
			// the listener's onConnectionStateChanged.
			connectionStateChangedListenerWrapper = new KeyedEventRelay<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs>(
				RegisterConnectionStateChanged,
				DeregisterConnectionStateChanged,
				( listener, eventArgs ) => listener.onConnectionStateChanged(
					MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>.Map.MapKeyToValue( eventArgs.ConnectionState )
				)
			);
		}

		public override bool connect() {
			return communicator.Connect();
		}

		public override bool cancelConnect() {
			return communicator.CancelConnect();
		}

		public override bool disconnect() {
			return communicator.Disconnect();
		}

		public override void setMessageReceivedListener( IMessageReceivedListenerProxy listener ) {
			// Plain assignment replaces any earlier handler, so only the most recently set
			// listener receives messages; the byte array and length from the event arguments are
			// passed through as they are.
			communicator.MessageReceived =
				delegate( object sender, MessageReceivedArgs args ) {
					listener.onMessageReceived( args.Bytes, (UInt32)args.Length );
				};
		}

		public override void addConnectionStateChangedListener( IConnectionStateChangedListenerProxy listener ) {
			connectionStateChangedListenerWrapper.Subscribe( listener );
		}

		public override void removeConnectionStateChangedListener( IConnectionStateChangedListenerProxy listener ) {
			connectionStateChangedListenerWrapper.Unsubscribe( listener );
		}

		public override void pushMessage( byte[] message ) {
			communicator.PushMessage( message );
		}

		private void RegisterConnectionStateChanged(
			EventHandler<ConnectionStateChangedEventArgs> action ) {
			communicator.ConnectionStateChanged += action;
		}

		private void DeregisterConnectionStateChanged(
			EventHandler<ConnectionStateChangedEventArgs> action ) {
			communicator.ConnectionStateChanged -= action;
		}
	}
}
