/*
 * Adapts a native survey data-log proxy to the SsiDataLogSurveyBase API for a connected GNSS
 * sensor. Most members first check the sensor's connection state and throw NotConnectedException
 * when it is not Connected. They then forward to the proxy, translating enum values through the
 * nested mapping tables. StartSurvey converts the caller's LogSettings into a LogSettingsProxy,
 * starts the survey, and wraps the returned session in an adapter chosen by the session type the
 * proxy reports. EndSurvey ends the survey on the proxy and clears the running session. Only
 * StartSurvey and EndSurvey take the shared lock, so those two are serialized against each other
 * but not against the other members.
 */
using System;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace CorrectionSources {
	internal class SurveyLogger : SsiDataLogSurveyBase {
		private readonly ProxyGnssSensor proxySensor_ = null;
		private readonly ISsiDataLogSurveyProxy ssiDataLogSurveyProxy_ = null;
		/// <summary>
		/// Held by StartSurvey and EndSurvey so that the stored settings, the settings proxy and
		/// the running session are replaced as one step relative to each other.
		/// </summary>
		private readonly object logSessionLock_ = new object();
		/// <summary>
		/// Holds the caller's LogSettings exactly as passed to StartSurvey or the setter;
		/// CurrentLogSettings returns this object, not anything read back from the device.
		/// </summary>
		private LogSettings logSettings_ = null;
		private LogSettingsProxy logSettingsProxy_ = null;
		private double logInterval_ = 0;
		private bool isLoggingActive_ = false;
		private ISurveyLogSession runningSurveyLogSession_ = null;

		/// <summary>
		/// proxySensor_ is assigned before the connection check, but the survey proxy is only
		/// obtained once the sensor is Connected. A disconnected sensor throws
		/// NotConnectedException and never creates the proxy.
		/// </summary>
		public SurveyLogger( ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy ) {
			proxySensor_ = proxySensor;
			if (proxySensor_.ConnectionState != ConnectionState.Connected) {
				throw new NotConnectedException();
			}
			ssiDataLogSurveyProxy_ = ISsiDataLogSurveyProxy.getSsiDataLogSurvey( interfaceProxy );
		}
		public override SurveyMotionState CurrentSurveyMotionState {
			// Read live from the proxy on every get, with no connection check. The native state is
			// translated through SurveyMotionStateMap; for example, SurveyMotionState_Roving comes
			// back as SurveyStateDynamic.
			get { return SurveyMotionStateMap.Map.MapValueToKey( ssiDataLogSurveyProxy_.getCurrentSurveyMotionState() ); }
			// The setter discards its value, so the state reported is always the proxy's.
			protected set {}
		}

		/// <summary>
		/// StartSurvey assigns a new adapter here and EndSurvey sets it back to null; no connection
		/// check is made on either access.
		/// </summary>
		public override ISurveyLogSession RunningSurveyLogSession {
			get { return runningSurveyLogSession_; }
			set { runningSurveyLogSession_ = value; }
		}
		public override LogSettings CurrentLogSettings {
			get {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				return logSettings_;
			}
			set {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				logSettings_ = value;
			}
		}
		public override double LogInterval {
			get {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				// Read from the proxy on each get after the connection check.
				return ssiDataLogSurveyProxy_.getLogInterval();
			}
			protected set { logInterval_ = value; }
		}
		public override bool IsLoggingActive {
			get {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				// Read from the proxy on each get, so it reflects the device rather than a locally
				// cached flag.
				return ssiDataLogSurveyProxy_.isLoggingActive();
			}
			protected set {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				isLoggingActive_ = value;
			}
		}

		public override ISurveyLogSession StartSurvey(LogSettings logSettings) {
			lock (logSessionLock_) {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				//keep the base settings in case something is overwritten
				logSettings_ = logSettings;
				//convert to swig param object
				logSettingsProxy_ = new LogSettingsProxy( SurveyLogSessionTypeMap.Map.MapKeyToValue( logSettings.LogSessionType ) );
				// Every parameter must wrap a native proxy object through IProxyObjectHolder. The
				// first one that does not throws ArgumentException before startSurvey is called.
				// By then logSettings_ and logSettingsProxy_ have already been replaced with the
				// new settings.
				foreach (ILogParameter logParameter in logSettings.GetLogParameters()) {
					var logParameterProxyHolder = logParameter as IProxyObjectHolder<ILogParameterProxy>;
					if (logParameterProxyHolder != null) {
						logSettingsProxy_.add( logParameterProxyHolder.ProxyObject );
					}
					else {
						throw new ArgumentException( "Unknown parameter subclass", "logSettings" );
					}
				}
				// The session type reported by the returned session decides the wrapper, not the
				// type the caller asked for.
				ISurveyLogSessionProxy surveyLogSessionProxy = ssiDataLogSurveyProxy_.startSurvey( logSettingsProxy_ );
				var surveyLogSessionType = surveyLogSessionProxy.getSurveyLogSessionType();
				// FastStatic and FastStaticOnController both get
				// FastStaticSurveyLogSessionAdapter. StaticSingle and StaticSingleOnController get
				// ProxySurveyLogSession. ScheduledStaticSingle gets its own session class, and
				// Check gets ReadOnlySurveyLogSession.
				switch (surveyLogSessionType) {
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_ScheduledStaticSingle:
						RunningSurveyLogSession = new ScheduledStaticSingleSurveyLogSession( proxySensor_, this, surveyLogSessionProxy );
						break;
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic:
						RunningSurveyLogSession = new FastStaticSurveyLogSessionAdapter( proxySensor_, this, surveyLogSessionProxy );
						break;
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStaticOnController:
						RunningSurveyLogSession = new FastStaticSurveyLogSessionAdapter( proxySensor_, this, surveyLogSessionProxy );
						break;
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_StaticSingle:
						RunningSurveyLogSession = new ProxySurveyLogSession( proxySensor_, this, surveyLogSessionProxy );
						break;
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_StaticSingleOnController:
						RunningSurveyLogSession = new ProxySurveyLogSession( proxySensor_, this, surveyLogSessionProxy );
						break;
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_Check:
						RunningSurveyLogSession = new ReadOnlySurveyLogSession( proxySensor_, this, surveyLogSessionProxy );
						break;
					// Continue and any unlisted type get the general session wrapper.
					case SurveyLogSessionTypeProxy.SurveyLogSessionType_Continue:
					default:
						RunningSurveyLogSession = new ProxySurveyLogSession( proxySensor_, this, surveyLogSessionProxy );
						break;
				}
				// Returns the same instance that was stored in RunningSurveyLogSession.
				return RunningSurveyLogSession;
			}
		}

		public override void EndSurvey() {
			lock (logSessionLock_) {
				if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
					throw new NotConnectedException();
				}
				// The running session is cleared only after endSurvey returns. If that call
				// throws, the previous session stays in RunningSurveyLogSession.
				ssiDataLogSurveyProxy_.endSurvey();
				RunningSurveyLogSession = null;
			}
		}

		/// <summary>
		/// Because this is an iterator, the connection check and the proxy call run when
		/// enumeration starts, not when the method is called. Each native type is mapped back
		/// through SurveyLogSessionTypeMap as it is yielded.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<SurveyLogSessionType> ListSupportedSessionTypes() {
			if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
				throw new NotConnectedException();
			}
			var supportedSessionTypes = ssiDataLogSurveyProxy_.listSupportedSessionTypes();
			foreach (SurveyLogSessionTypeProxy supportedSessionType in supportedSessionTypes) {
				yield return SurveyLogSessionTypeMap.Map.MapValueToKey( supportedSessionType );
			}
		}

		/// <summary>
		/// Not an iterator, so the connection check and the proxy query run immediately. The
		/// conversion of each entry to LogParameterType happens lazily, during enumeration.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<LogParameterType> ListSupportedSurveyLogParameters( SurveyLogSessionType surveyLogSessionType ) {
			if (!(proxySensor_.ConnectionState == ConnectionState.Connected)) {
				throw new NotConnectedException();
			}
			return ConvertLogParameterTypes( ssiDataLogSurveyProxy_.listSupportedSurveyLogParameters( SurveyLogSessionTypeMap.Map.MapKeyToValue( surveyLogSessionType ) ) );
		}

		/// <summary>
		/// Matches by comparing the runtime class of logParameterType with the runtime class of
		/// each known static instance; the first matching branch wins. For example,
		/// LogParameterType.LogDuration creates a native LogParameterType_LogDuration parameter
		/// wrapped in LogDurationParameterAdapter. The cast goes through object because the
		/// concrete adapter type cannot be cast directly to the generic TLogParameter.
		/// </summary>
		public override TLogParameter CreateLogParameter<TLogParameter>( LogParameterType<TLogParameter> logParameterType ) {
			if (proxySensor_.ConnectionState != ConnectionState.Connected) {
				throw new NotConnectedException();
			}
			if (logParameterType.GetType() == LogParameterType.LogFile.GetType()) {
				return (TLogParameter)(object)new LogFileParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogFile ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogAntennaHeight.GetType()) {
				return (TLogParameter)(object)new AntennaHeightParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogAntennaHeight ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogDuration.GetType()) {
				return (TLogParameter)(object)new LogDurationParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogDuration ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogPointCode.GetType()) {
				return (TLogParameter)(object)new LogPointCodeParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogPointCode ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogPointName.GetType()) {
				return (TLogParameter)(object)new LogPointNameAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogPointName ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogInterval.GetType()) {
				return (TLogParameter)(object)new LogIntervalParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogInterval ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogStartTime.GetType()) {
				return (TLogParameter)(object)new LogStartTimeAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogStartTime ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogFastStaticTime.GetType()) {
				return (TLogParameter)(object)new LogFastStaticTimeParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogFastStaticTime ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogDiagnostic.GetType()) {
				return (TLogParameter)(object)new LogDiagnosticParameterAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_LogDiagnostic ) );
			}
			if (logParameterType.GetType() == LogParameterType.LogPPA.GetType()) {
				return (TLogParameter)(object)new LogPostProcessingAssessmentAdapter( ssiDataLogSurveyProxy_.createLogParameter( LogParameterTypeProxy.LogParameterType_PostProcessingAssessment ) );
			}
			// Any parameter type not matched above is handed to the base implementation.
			return base.CreateLogParameter( logParameterType );
		}

		internal System.Collections.Generic.IEnumerable<LogParameterType> ConvertLogParameterTypes( System.Collections.Generic.IEnumerable<LogParameterTypeProxy> logParameterTypeVector ) {
			// Select is deferred, so each native value is mapped only when the result is
			// enumerated. Re-enumerating the result maps the values again.
			return logParameterTypeVector.Select( logParameterType => LogParameterTypeMap.Map.MapValueToKey( logParameterType ) );
		}

		#region nested types
		/// <summary>
		/// Pairs each public LogParameterType with its native value, used by
		/// ConvertLogParameterTypes through MapValueToKey. LogPPA pairs with
		/// LogParameterType_PostProcessingAssessment.
		/// </summary>
		private class LogParameterTypeMap : MappingTable<LogParameterTypeMap, LogParameterType, LogParameterTypeProxy> {
			protected override void Fill() {
				Add( LogParameterType.LogFile, LogParameterTypeProxy.LogParameterType_LogFile );
				Add( LogParameterType.LogAntennaHeight, LogParameterTypeProxy.LogParameterType_LogAntennaHeight );
				Add( LogParameterType.LogDuration, LogParameterTypeProxy.LogParameterType_LogDuration );
				Add( LogParameterType.LogPointCode, LogParameterTypeProxy.LogParameterType_LogPointCode );
				Add( LogParameterType.LogPointName, LogParameterTypeProxy.LogParameterType_LogPointName );
				Add( LogParameterType.LogInterval, LogParameterTypeProxy.LogParameterType_LogInterval );
				Add( LogParameterType.LogStartTime, LogParameterTypeProxy.LogParameterType_LogStartTime );
				Add( LogParameterType.LogFastStaticTime, LogParameterTypeProxy.LogParameterType_LogFastStaticTime );
				Add( LogParameterType.LogDiagnostic, LogParameterTypeProxy.LogParameterType_LogDiagnostic );
				Add( LogParameterType.LogPPA, LogParameterTypeProxy.LogParameterType_PostProcessingAssessment );
			}
		}
		/// <summary>
		/// Registers only three session types. StartSurvey translates the caller's LogSessionType
		/// and ListSupportedSurveyLogParameters translates its argument through MapKeyToValue;
		/// ListSupportedSessionTypes maps native values back through MapValueToKey.
		/// </summary>
		public class SurveyLogSessionTypeMap : MappingTable<SurveyLogSessionTypeMap, SurveyLogSessionType, SurveyLogSessionTypeProxy> {
			protected override void Fill() {
				Add( SurveyLogSessionType.StaticSingle, SurveyLogSessionTypeProxy.SurveyLogSessionType_StaticSingle );
				Add( SurveyLogSessionType.ScheduledStaticSingle, SurveyLogSessionTypeProxy.SurveyLogSessionType_ScheduledStaticSingle );
				Add( SurveyLogSessionType.FastStatic, SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic );
			}
		}
		/// <summary>
		/// The public names differ from the native ones for some pairs; SurveyStateDynamic
		/// corresponds to SurveyMotionState_Roving, and SurveyStateForceRoving to
		/// SurveyMotionState_ForceRoving.
		/// </summary>
		public class SurveyMotionStateMap : MappingTable<SurveyMotionStateMap, SurveyMotionState, SurveyMotionStateProxy> {
			protected override void Fill() {
				Add( SurveyMotionState.SurveyStateDynamic, SurveyMotionStateProxy.SurveyMotionState_Roving );
				Add( SurveyMotionState.SurveyStateStatic, SurveyMotionStateProxy.SurveyMotionState_Static );
				Add( SurveyMotionState.SurveyStateFastStatic, SurveyMotionStateProxy.SurveyMotionState_FastStatic );
				Add( SurveyMotionState.SurveyStateForceRoving, SurveyMotionStateProxy.SurveyMotionState_ForceRoving );
				Add( SurveyMotionState.SurveyStateUndefined, SurveyMotionStateProxy.SurveyMotionState_Undefined );
				Add( SurveyMotionState.SurveyStateStaticKBI, SurveyMotionStateProxy.SurveyMotionState_StaticKBI );
			}
		}
		#endregion
	}
}
