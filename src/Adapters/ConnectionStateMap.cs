using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace Adapters
{
    /// <summary>
    /// Pairs each connection state with its native counterpart.
    /// </summary>
    public class ConnectionStateMap : MappingTable<ConnectionStateMap, ConnectionState, ConnectionStateProxy>
    {
        protected override void Fill()
        {
            Add(ConnectionState.Disconnected, ConnectionStateProxy.CS_Disconnected);
            Add(ConnectionState.Connecting, ConnectionStateProxy.CS_Connecting);
            Add(ConnectionState.Connected, ConnectionStateProxy.CS_Connected);
            Add(ConnectionState.Disconnecting, ConnectionStateProxy.CS_Disconnecting);
            Add(ConnectionState.ConnectedLinkDown, ConnectionStateProxy.CS_ConnectedLinkDown);
            Add(ConnectionState.Standby, ConnectionStateProxy.CS_Standby);
            Add(ConnectionState.SilentDisconnected, ConnectionStateProxy.CS_SilentDisconnected);
            Add(ConnectionState.Error, ConnectionStateProxy.CS_Error);
            Add(ConnectionState.ConnectionFailed, ConnectionStateProxy.CS_ConnectionFailed);
        }

        /// <summary>
        /// Gets the connection state of a native state.
        /// </summary>
        public ConnectionState MapProxyToState(ConnectionStateProxy state)
        {
            return MapValueToKey(state);
        }
    }
}
