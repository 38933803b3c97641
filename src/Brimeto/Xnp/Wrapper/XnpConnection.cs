using System;
using System.Net;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// XNP Protocol connection class
    /// </summary>
    internal static class XnpConnection
    {
        /// <summary>
        /// Default local port number
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultLocalPortNumber = XnpTcpLinkInfo.DefaultLocalPortNumber;
        /// <summary>
        /// Default receiver port number
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public const int DefaultRemotePortNumber = XnpTcpLinkInfo.DefaultRemotePortNumber;

        /// <summary>
        /// Default local IP endpoint
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultLocalIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultLocalPortNumber);
        /// <summary>
        /// Default remote IP endpoint
        /// </summary>
        [Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
        public static IPEndPoint DefaultRemoteIPEndpoint;

        /// <summary>
        /// Default session timeout in seconds
        /// </summary>
        public static uint DefaultSessionTimeoutSec = 30;

        /// <summary>
        /// The remote default is set here in the static constructor, while the local default uses a
        /// field initializer. Both end up on loopback with the ports copied from XnpTcpLinkInfo.
        /// </summary>
        static XnpConnection()
        {
            // Both defaults are mutable public static fields, so any caller can replace them for
            // the whole process.
            DefaultRemoteIPEndpoint = new IPEndPoint(IPAddress.Loopback, DefaultRemotePortNumber);
        }
    }
}
