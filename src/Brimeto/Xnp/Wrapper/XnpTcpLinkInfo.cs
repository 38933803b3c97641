/*
 * Describes a TCP link to an XNP receiver and turns its remote endpoint into the host and port
 * strings that the XnpClientApi TCP calls take. The static defaults use loopback, with remote port
 * 5555 and local port 0. Each of the three link operations formats the remote address and the port
 * in the same way before calling into the API.
 */
using System.Globalization;
using System.Net;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// TCP Link specific implementation
    /// </summary>
    internal class XnpTcpLinkInfo : XnpLinkInfo
    {
        /// <summary>
        /// Default local port number
        /// </summary>
        public const int DefaultLocalPortNumber = 0;
        /// <summary>
        /// Default receiver port number
        /// </summary>
        public const int DefaultRemotePortNumber = 5555;

        /// <summary>
        /// Default local IP endpoint
        /// </summary>
        public static IPEndPoint DefaultLocalIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultLocalPortNumber);
        /// <summary>
        /// Default remote IP endpoint
        /// </summary>
        public static IPEndPoint DefaultRemoteIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultRemotePortNumber);

        /// <summary>
        /// TCP Link local endpoint specification
        /// </summary>
        public IPEndPoint LocalEndpoint { get; private set; }
        /// <summary>
        /// TCP Link remote endpoint specification (e.g. target server/receiver)
        /// </summary>
        public IPEndPoint RemoteEndpoint { get; private set; }

        public override string Description
        {
            get { return string.Format("{0} to {1}:{2}", LinkType, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port); }
        }

        public override uint ConnectionTimeoutMs
        {
            // Ten seconds, against the 30000 ms that the Cirronet link reports.
            get { return 10000; }
        }

        /// <summary>
        /// Neither endpoint is checked here, so a null RemoteEndpoint only fails later, in
        /// Description or in a link call.
        /// </summary>
        public XnpTcpLinkInfo(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
            : base("TcpLink")
        {
            LocalEndpoint = localEndpoint;
            RemoteEndpoint = remoteEndpoint;
        }

        public override int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout)
        {
            // The port is formatted with the invariant culture, so 5555 always becomes "5555"
            // whatever the thread culture is; linkHandle and clientAddress are passed by
            // reference.
            return XnpClientApi.CallXnpConnectLink(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture),
                                                   connectTimeout, eventCallback, connectCallback, ref linkHandle, ref clientAddress, pingTimeout);
        }

        public override int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout)
        {
            // Unlike ConnectLink, this call takes no connect timeout and no client address; only
            // linkHandle goes by reference.
            return XnpClientApi.CallXnpCreateLinkTcp(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture),
                                                     eventCallback, connectCallback, ref linkHandle, pingTimeout);
        }

        public override int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout)
        {
            // Passes the existing linkHandle together with this endpoint's address, port and both
            // timeouts.
            return XnpClientApi.CallSwitchLinkToTcp(linkHandle, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture),
                                                    connectTimeout, pingTimeout);
        }
    }
}
