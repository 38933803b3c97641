using System.Collections.Generic;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace CorrectionSources
{
    /// <summary>
    /// Provides an object to control a survey log session started on a dedicated receiver
    /// </summary>
    internal class ScheduledStaticSingleSurveyLogSession : ScheduledStaticSingleSurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
    {
        #region Member Variables

        /// <summary>
        /// The survey in context of which this log session was started
        /// </summary>
        private readonly SurveyLogger ssiDataLogSurvey;

        /// <summary>
        /// The ListenerBridgeContainer holding the LogInfoUpdate event listeners
        /// </summary>
        private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> logInfoUpdateListenerContainer;

        /// <summary>
        /// The log settings of this log session
        /// </summary>
        private LogSettings currentLogSettings;

        /// <summary>
        /// The file info of the log file of this log session
        /// </summary>
        private IReceiverFileInfo logFileInfo;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CorrectionSources.ScheduledStaticSingleSurveyLogSession" /> class
        /// </summary>
        /// <param name="proxySensor">The proxy sensor on which this instance can be created</param>
        /// <param name="ssiDataLogSurvey">The survey in the context of which this instance has been created</param>
        /// <param name="proxyObject">The proxy object belonging to this instance</param>
        public ScheduledStaticSingleSurveyLogSession(ProxySensor proxySensor, SurveyLogger ssiDataLogSurvey, ISurveyLogSessionProxy proxyObject)
        {
            // Subscriptions are routed through this container, which is given the proxy's add and
            // remove listener methods so event handlers reach the native session.
            logInfoUpdateListenerContainer =
                new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(
                    proxySensor,
                    proxyObject.addLogInfoListener,
                    proxyObject.removeLogInfoListener);

            // The survey is kept because creating and converting log parameters is delegated to it
            // rather than done against the proxy directly.
            this.ssiDataLogSurvey = ssiDataLogSurvey;
            // Assigned last; the listener container was already built from this same proxy
            // object's methods.
            ProxyObject = proxyObject;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Fires when session related log info has updated
        /// </summary>
        public override event System.EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
        {
            // Adding or removing a handler goes through the container, which holds the listener
            // bridge; the event has no local backing delegate.
            add { logInfoUpdateListenerContainer.Add(value); }
            remove { logInfoUpdateListenerContainer.Remove(value); }
        }

        /// <summary>
        /// Gets the <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogSettings" /> of this log session
        /// </summary>
        public override LogSettings CurrentLogSettings
        {
            // Only a cached value; it is never read back from the proxy, so it reflects whatever a
            // derived or base class last assigned.
            get { return currentLogSettings; }
            protected set { currentLogSettings = value; }
        }

        /// <summary>
        /// Gets the <see cref="TorvaDor.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo" /> of the log file of this log session
        /// </summary>
        public override IReceiverFileInfo LogFileInfo
        {
            // Stored locally only; assigning it does not forward anything to the proxy object.
            get { return logFileInfo; }
            set { logFileInfo = value; }
        }
        #endregion

        #region IDataLogSession overrides

        /// <summary>
        /// Creates a log parameter for use with this log session
        /// </summary>
        /// <typeparam name="TLogParameter">The type of the log parameter</typeparam>
        /// <param name="logParameterType">Supported parameter type</param>
        /// <returns>A log parameter instance if it is supported, null otherwise</returns>
        public override TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
        {
            // Creation is delegated to the survey, so the result, including null for an
            // unsupported type, matches what the survey produces.
            return ssiDataLogSurvey.CreateLogParameter(logParameterType);
        }

        /// <summary>
        /// Lists all survey session log parameters supported in the current configuration
        /// </summary>
        /// <returns>The supported log parameter types</returns>
        public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
        {
            // The proxy lists the types in its native form; the survey converts them into managed
            // parameter types.
            return ssiDataLogSurvey.ConvertLogParameterTypes(
                ProxyObject.listSupportedSessionLogParameterTypes());
        }
        #endregion

        #region IProxyObjectHolder members
        /// <summary>
        /// Gets the proxy instance wrapped by this class
        /// </summary>
        public ISurveyLogSessionProxy ProxyObject { get; private set; }


        /// <summary>
        /// Updates the state of the underlying proxy object mirrored in this one
        /// </summary>
        public void UpdateFromProxy()

        { // do nothing
        }
        #endregion
    }
}
