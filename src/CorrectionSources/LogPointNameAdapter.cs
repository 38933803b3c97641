using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Log parameter for the point name of the custom survey point for static point position
    /// </summary>
    internal class LogPointNameAdapter : TorvaDor.DriverCommon.Interfaces.Gnss.DataLog.LogPointNameParameter, IProxyObjectHolder<ILogParameterProxy>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogPointNameAdapter" /> class
        /// </summary>
        public LogPointNameAdapter(ILogParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            // Loads the current name from the proxy so the base value starts in sync with the
            // native parameter.
            UpdateFromProxy();
        }

        /// <summary>
        /// Gets or sets the name to be applied for point log information
        /// </summary>
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // The managed value keeps a null exactly as given; only the proxy copy has null
                // replaced.
                base.Name = value;
                // The proxy receives an empty string instead of null.
                PointNameParameterProxy.setName(value ?? string.Empty);
            }
        }

        /// <summary>
        /// Gets the proxy instance wrapped by this class
        /// </summary>
        public ILogParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// Gets the proxy parameter object.
        /// </summary>
        private ILogPointNameParameterProxy PointNameParameterProxy
        {
            get { return ILogParameterProxy.getLogPointNameParameter(ProxyObject); }
        }

        #region IProxyObjectHolder members

        /// <summary>
        /// Updates the state of the underlying proxy object mirrored in this one
        /// </summary>
        public void UpdateFromProxy()
        {
            // Writes straight to the base property so the overriding setter does not push the same
            // value back to the proxy.
            base.Name = PointNameParameterProxy.getName();
        }
        #endregion
    }
}
