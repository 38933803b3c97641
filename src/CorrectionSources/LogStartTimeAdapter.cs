using System;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    /// <summary>
    /// Log parameter to configure the log start time of a static point positional log interval
    /// </summary>
    internal class LogStartTimeAdapter : TorvaDor.DriverCommon.Interfaces.Gnss.DataLog.LogStartTimeParameter,
                                            IProxyObjectHolder<ILogParameterProxy>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogStartTimeAdapter" /> class
        /// </summary>
        public LogStartTimeAdapter(ILogParameterProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        /// <summary>
        /// Gets or sets the start time to be applied for point log information
        /// </summary>
        public override DateTime StartTime
        {
            get { return base.StartTime; }
            set
            {
                // The value is taken as seconds since the Unix epoch; for example 1970-01-02 00:00
                // UTC gives 86400. A local-kind value is converted to UTC first.
                var utcValue = value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : value;
                var timeSpan = utcValue - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // The cast drops fractional seconds; a time before the epoch is rejected, and one
                // too far after it cannot be represented in UInt32.
                if (timeSpan < TimeSpan.Zero)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                base.StartTime = value;
                TimeParameterProxy.setStartTime((UInt32)timeSpan.TotalSeconds);
            }
        }

        /// <summary>
        /// Gets the proxy instance wrapped by this class
        /// </summary>
        public ILogParameterProxy ProxyObject { get; private set; }

        /// <summary>
        /// Gets the proxy parameter object.
        /// </summary>
        private ILogStartTimeParameterProxy TimeParameterProxy
        {
            get { return ILogParameterProxy.getLogStartTimeParameter(ProxyObject); }
        }

        #region IProxyObjectHolder members
        /// <summary>
        /// Updates the state of the underlying proxy object mirrored in this one
        /// </summary>
        public void UpdateFromProxy()
        {
            // Going through the overriding setter writes the converted value back to the proxy as
            // well.
            StartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(TimeParameterProxy.getStartTime());
        }
        #endregion
    }
}
