using Brimeto.Xnp.Wrapper;

namespace TorvaDor.Driver.XNPCommon
{
    /// <summary>
    /// A class for Link parameters
    /// </summary>
    internal class LinkInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets the pin code.
        /// </summary>
        public string Pin { get; set; }

        /// <summary>
        /// Gets or sets the puk code.
        /// </summary>
        public string Puk { get; set; }

        /// <summary>
        /// Creates the link info.
        /// </summary>
        /// <param name="xnpLinkInfo">Link object created by <see cref="XnpClient"/>.</param>
        /// <param name="pin">The pin code.</param>
        /// <param name="puk">The puk code.</param>
        public LinkInfo(XnpLinkInfo xnpLinkInfo, string pin, string puk)
        {
            // The PIN and PUK are kept as given, with no check for null or empty. Pin and Puk can
            // be replaced later, but the link object is fixed at construction.
            this.XnpLinkInfo = xnpLinkInfo;
            this.Pin = pin;
            this.Puk = puk;
        }

        /// <summary>
        /// Gets the XNP link info.
        /// </summary>
        public XnpLinkInfo XnpLinkInfo { get; private set; }

        #endregion
    }
}
