using System;
using Adapters;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Connection {
	/// <summary>
	/// Adapts a managed serial communicator to the native serial proxy interface, as
	/// CommunicatorProxy does for any communicator.
	/// </summary>
	public class SerialCommunicatorProxy : ISerialCommunicatorProxy {
		private readonly ISerialCommunicator communicator;

		private readonly KeyedEventRelay<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs>
			connectionStateChangedListenerWrapper;

		public SerialCommunicatorProxy( ISerialCommunicator communicator ) {
			this.communicator = communicator;
			connectionStateChangedListenerWrapper = new KeyedEventRelay<IConnectionStateChangedListenerProxy, ConnectionStateChangedEventArgs>(
				action => communicator.ConnectionStateChanged += action,
				action => communicator.ConnectionStateChanged -= action,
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
	}
}
