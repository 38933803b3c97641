/*
 * Base for link descriptions that open, create or switch an XNP client link through XnpClientApi.
 * Each subclass passes a link type name to the protected constructor and supplies a description, a
 * timeout in milliseconds and three interop calls.
 */
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Abstract container, for connection specific information
    /// </summary>
    internal abstract class XnpLinkInfo
    {
        public string LinkType { get; private set; }

        public abstract string Description { get; }
        public abstract uint ConnectionTimeoutMs { get; }

        public ushort TimeoutOffset { get; protected set; }

        /// <summary>
        /// Being private, this constructor forces every subclass to call the protected one with a
        /// link type name.
        /// </summary>
        private XnpLinkInfo()
        {
            //Prevent parameterless initialization
        }

        protected XnpLinkInfo(string linkType)
        {
            LinkType = linkType;
        }

        public abstract int ConnectLink(uint connectTimeout, XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, ref uint clientAddress, uint pingTimeout);
        public abstract int CreateLink(XnpClientApi.XnpEventCallback eventCallback, XnpClientApi.XnpConnectCallback connectCallback, ref uint linkHandle, uint pingTimeout);
        public abstract int SwitchTo(uint linkHandle, uint connectTimeout, uint pingTimeout);
    }
}
