/*
 * Adapts a survey log session proxy to two session types. ProxySurveyLogSession forwards log
 * parameter creation and listing to the shared SurveyLogger and reads its session type from the
 * proxy. ReadOnlySurveyLogSession reports RealtimeLogging and rejects both log parameter
 * operations. In both, LogInfoUpdate subscriptions go through a ListenerBridgeContainer that is
 * given functions to add and remove listeners on the proxy. The current log settings and file info
 * are kept locally, not read from the proxy.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;
using LogInfoUpdateEventArgs = TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs;

namespace CorrectionSources
{
    internal class ProxySurveyLogSession : StaticSingleSurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
    {
        /// <summary>
        /// Shared logger that builds log parameters and converts the proxy's parameter types to
        /// local ones.
        /// </summary>
        private readonly SurveyLogger _ssiDataLogSurvey;
        private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> _logInfoListeners;
        /// <summary>
        /// Held only here: nothing in this class reads it from the proxy, and UpdateFromProxy
        /// leaves it unchanged.
        /// </summary>
        private LogSettings _currentLogSettings;
        private IReceiverFileInfo _logFileInfo;

        public ProxySurveyLogSession(ProxySensor proxySensor, SurveyLogger ssiDataLogSurvey, ISurveyLogSessionProxy proxyObject)
        {
            // ProxyObject must be set first, because the method groups passed to the container
            // bind to the current ProxyObject instance, and binding to null throws.
            ProxyObject = proxyObject;
            _ssiDataLogSurvey = ssiDataLogSurvey;
            _logInfoListeners = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(proxySensor, ProxyObject.addLogInfoListener, ProxyObject.removeLogInfoListener);
        }

        #region SensorBase overrides

        public override event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
        {
            add { _logInfoListeners.Add(value); }
            remove { _logInfoListeners.Remove(value); }
        }

        #endregion

        public override LogSettings CurrentLogSettings
        {
            get { return _currentLogSettings; }
            protected set { _currentLogSettings = value; }
        }

        public override IReceiverFileInfo LogFileInfo
        {
            get { return _logFileInfo; }
            set { _logFileInfo = value; }
        }

        #region Remote Log Parameters

        public override TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
        {
            // Creation is delegated entirely to the shared logger; this session adds no checks of
            // its own.
            return _ssiDataLogSurvey.CreateLogParameter(logParameterType);
        }

        public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
        {
            return _ssiDataLogSurvey.ConvertLogParameterTypes(ProxyObject.listSupportedSessionLogParameterTypes());
        }

        #endregion

        #region IProxyObjectHolder implementation

        public ISurveyLogSessionProxy ProxyObject { get; private set; }

        #endregion

        public override SurveyLogSessionType SurveyLogSessionType
        {
            get
            {
                // Mapped on every read, so the value follows the proxy rather than being cached.
                var surveyLogSessionTypeMapper = MappingTable<SurveyLogger.SurveyLogSessionTypeMap, SurveyLogSessionType, SurveyLogSessionTypeProxy>.Map;
                return surveyLogSessionTypeMapper.MapValueToKey(ProxyObject.getSurveyLogSessionType());
            }
        }

        public void UpdateFromProxy()
        {
            // NOP - cannot really sync properties of an active log
        }
    }

    /// <summary>
    /// Session view that can receive log info updates but cannot create or list log parameters; its
    /// session type is fixed to RealtimeLogging regardless of the proxy.
    /// </summary>
    internal class ReadOnlySurveyLogSession : TorvaDor.DriverCommon.Interfaces.Gnss.DataLog.SurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
    {
        private SurveyLogger _ssiDataLogSurvey;
        private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> _logInfoListeners;
        private LogSettings _currentLogSettings;
        private IReceiverFileInfo _logFileInfo;

        public ReadOnlySurveyLogSession(ProxySensor proxySensor, SurveyLogger ssiDataLogSurvey, ISurveyLogSessionProxy proxyObject)
        {
            ProxyObject = proxyObject;
            _ssiDataLogSurvey = ssiDataLogSurvey;
            // Unlike ProxySurveyLogSession, the container gets private wrappers that read
            // ProxyObject on each call instead of delegates bound at construction.
            _logInfoListeners = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(proxySensor, AddLogInfoListener, RemoveLogInfoListener);
        }

        #region SensorBase overrides

        public override event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
        {
            add { _logInfoListeners.Add(value); }
            remove { _logInfoListeners.Remove(value); }
        }

        #endregion

        public override LogSettings CurrentLogSettings
        {
            get { return _currentLogSettings; }
            protected set { _currentLogSettings = value; }
        }

        public override SurveyLogSessionType SurveyLogSessionType
        {
            // Fixed value; the proxy's own session type is not consulted.
            get { return SurveyLogSessionType.RealtimeLogging; }
        }

        public override IReceiverFileInfo LogFileInfo
        {
            get { return _logFileInfo; }
            set { _logFileInfo = value; }
        }

        #region Remote Log Parameters

        public override TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
        {
            // Both log parameter operations throw; the message directs the caller to restart the
            // session in Continue mode.
            throw new TorvaDor.OperationNotSupportedException("Session in read only mode. Restart in Continue mode.");
        }

        public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
        {
            throw new TorvaDor.OperationNotSupportedException("Session in read only mode. Restart in Continue mode.");
        }

        #endregion

        #region IProxyObjectHolder implementation

        public ISurveyLogSessionProxy ProxyObject { get; private set; }

        #endregion

        private void AddLogInfoListener(LogInfoUpdateListener listener)
        {
            ProxyObject.addLogInfoListener(listener);
        }

        private void RemoveLogInfoListener(LogInfoUpdateListener listener)
        {
            ProxyObject.removeLogInfoListener(listener);
        }

        /// <summary>
        /// Does nothing, so properties such as CurrentLogSettings and LogFileInfo keep whatever was
        /// last assigned locally.
        /// </summary>
        public void UpdateFromProxy()
        {
            // NOP - cannot really sync properties of an active log
        }
    }
}
