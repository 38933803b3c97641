using System;
using TorvaDor.DriverCommon.Interfaces.Gnss.Files;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Receiver File Info
    /// </summary>
    internal class ReceiverFileInfoAdapter : ReceiverFileInfo, IProxyObjectHolder<ReceiverFileInfoProxy>
    {
        /// <summary>
        /// Creates the receiver file info from its proxy object.
        /// </summary>
        public ReceiverFileInfoAdapter(ReceiverFileInfoProxy proxyObject)  
        {
            // The proxy is stored first because UpdateFromProxy reads every value from it.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        #region IProxyObjectHolder<ReceiverFileInfoProxy> Members

        /// <summary>
        /// Returns the receiver file info proxy object represented by the receiver file info.
        /// </summary>
        public ReceiverFileInfoProxy ProxyObject { get; private set; }

        /// <summary>
        /// Updates the receiver file info from its proxy object.
        /// </summary>
        public void UpdateFromProxy()
        {
            // Creation time arrives as seconds since the Unix epoch; for example 3600 gives
            // 1970-01-01 01:00:00, with DateTimeKind.Unspecified.
            var reference = new DateTime(1970, 1, 1, 0, 0, 0);
            Created = reference.AddSeconds(ProxyObject.getCreated());
            Size = ProxyObject.getSize();
            FileName = ProxyObject.getFileName();
        }

        #endregion
    }
}
