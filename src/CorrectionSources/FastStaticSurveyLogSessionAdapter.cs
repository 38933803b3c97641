using System;
using System.Collections;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.DataLog;
using SWIGTYPE_p_GPSApi__XFillStateUpdate = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XMeasEpochGNSS = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XMeasurement1 = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XMeasurement2 = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XPointLatLon = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XSVInfo = global::System.IntPtr;
using SWIGTYPE_p_GPSApi__XStatsUp = global::System.IntPtr;
using SWIGTYPE_p_char = global::System.IntPtr;
using SWIGTYPE_p_double = global::System.IntPtr;
using SWIGTYPE_p_float = global::System.IntPtr;
using SWIGTYPE_p_int = global::System.IntPtr;
using SWIGTYPE_p_p_char = global::System.IntPtr;
using SWIGTYPE_p_p_double = global::System.IntPtr;
using SWIGTYPE_p_p_float = global::System.IntPtr;
using SWIGTYPE_p_p_p_float = global::System.IntPtr;
using SWIGTYPE_p_p_void = global::System.IntPtr;
using SWIGTYPE_p_unsigned_char = global::System.IntPtr;
using SWIGTYPE_p_unsigned_int = global::System.IntPtr;
using SWIGTYPE_p_unsigned_short = global::System.IntPtr;
using SWIGTYPE_p_void = global::System.IntPtr;
using InvalidOperationException = System.InvalidOperationException;

using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
  /// <summary>
  /// Adapter that forwards fast-static survey session calls to the native session proxy. The
  /// managed settings live in the base class, and the native settings built from them are kept in
  /// _proxyNativeLogSettings.
  /// </summary>
  class FastStaticSurveyLogSessionAdapter : FastStaticSurveyLogSessionBase, IProxyObjectHolder<ISurveyLogSessionProxy>
  {
    private readonly SurveyLogger _ssiDataLogSurvey;
    private LogSettingsProxy _proxyNativeLogSettings;
    /// <summary>
    /// Bridges managed LogInfoUpdate handlers to the proxy's add and remove listener calls, so
    /// subscribing here registers with the native session.
    /// </summary>
    private readonly ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener> _logInfoUpdateContainer;
    /// <summary>
    /// Serializes StartMeasurement, StoreMeasurement, CancelMeasurement and the CurrentLogSettings
    /// getter, so only one of them sets and uses the shared native settings object at a time.
    /// </summary>
    private readonly object _measureLogSettingsLock = new object();
    private ISurveyLogSessionProxy mProxyObject;

    /// <summary>
    /// Initializes a new instance of the <see cref="FastStaticSurveyLogSessionAdapter"/> class.
    /// </summary>
    /// <param name="proxySensor">The proxy sensor</param>
    /// <param name="ssiDataLogSurvey">Survey types collection</param>
    /// <param name="proxyObject">Reference to proxy survey session object</param>
    public FastStaticSurveyLogSessionAdapter(ProxySensor proxySensor, SurveyLogger ssiDataLogSurvey, ISurveyLogSessionProxy proxyObject)
      : base()
    {
      // ProxyObject must be assigned first, because the listener container below captures
      // ProxyObject's add and remove methods when it is constructed.
      ProxyObject = proxyObject;
      _logInfoUpdateContainer = new ListenerBridgeContainer<LogInfoUpdateEventArgs, LogInfoUpdateListener>(proxySensor, ProxyObject.addLogInfoListener, ProxyObject.removeLogInfoListener);
      _ssiDataLogSurvey = ssiDataLogSurvey;
    }

    /// <summary>Occurs when an individual LogInfo is updated after e.g. data logging has been started.</summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override event EventHandler<LogInfoUpdateEventArgs> LogInfoUpdate
    {
      // Handlers go through the container rather than a plain delegate field, so the native
      // listener registration follows managed subscriptions.
      add { _logInfoUpdateContainer.Add(value); }
      remove { _logInfoUpdateContainer.Remove(value); }
    }

    /// <summary>Creates a <see cref="TorvaDor.Interfaces.Gnss.DataLog.ILogParameter"/> for this session.</summary>
    /// <typeparam name="TLogParameter">Actual type of the <see cref="TorvaDor.Interfaces.Gnss.DataLog.ILogParameter"/> to be created</typeparam>
    /// <param name="logParameterType"><see cref="TorvaDor.Interfaces.Gnss.DataLog.LogParameterType"/> describing the <see cref="TorvaDor.Interfaces.Gnss.DataLog.ILogParameter"/> to be created</param>
    /// <returns>Session <see cref="TorvaDor.Interfaces.Gnss.DataLog.ILogParameter"/> of desired type</returns>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override TLogParameter CreateSessionLogParameter<TLogParameter>(LogParameterType<TLogParameter> logParameterType)
    {
      // Parameter creation is delegated to the shared SurveyLogger, so the concrete adapter type
      // is chosen there.
      return _ssiDataLogSurvey.CreateLogParameter(logParameterType);
    }

    /// <summary>Collects all available session <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogParameterType"/> instances.</summary>
    /// <returns>All available session <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogParameterType"/> instances in an array.</returns>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override IEnumerable<LogParameterType> ListSupportedSessionLogParameterTypes()
    {
      // The native type list is converted to managed LogParameterType values by the SurveyLogger.
      return _ssiDataLogSurvey.ConvertLogParameterTypes(ProxyObject.listSupportedSessionLogParameterTypes());
    }

    /// <summary>Gets the current <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogSettings"/> of this session.</summary>
    /// <value>
    /// Current <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogSettings"/> of this session or null
    /// if CurrentLogSettings is not supported by this session type.
    /// </value>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override LogSettings CurrentLogSettings
    {
      get
      {
        lock (_measureLogSettingsLock)
        {
          // Every read queries the native session again. When the native session reports no
          // settings, the cached managed settings are cleared and null is returned. Otherwise the
          // last managed settings are returned unchanged, not rebuilt from the native object.
          _proxyNativeLogSettings = ProxyObject.getCurrentLogSettings();
          if (_proxyNativeLogSettings is null)
          {
            base.CurrentLogSettings = null;
          }
          return base.CurrentLogSettings;
        }
      }
      protected set { base.CurrentLogSettings = value; }
    }

    /// <summary>Starts a special size independent session measurement.</summary>
    /// <remarks>
    /// New <see cref="TorvaDor.Interfaces.Gnss.DataLog.IObservationInfo"/>s will be added to <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.OtfObservationInfos"/>
    /// continuously during measurement.<br/>
    /// After StopMeasurement() has been called and logging is finished, a <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.LogInfoUpdate"/>
    /// event is being fired to inform about one complete/final <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogInfo"/> telegram
    /// for <paramref name="measureLogSettings"/>.
    /// </remarks>
    /// <param name="measureLogSettings">
    /// A <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogSettings"/> instance describing measurement settings. Can be generated by <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.ISurveyLogSession.CreateSpecialLogSettings()"/>
    /// or manually. It has to be at least partly valid for this type of survey, noted by <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogParameterType.SurveyLogSessionTypes"/>.
    /// </param>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override void StartMeasurement(LogSettings measureLogSettings)
    {
      lock (_measureLogSettingsLock)
      {
        // The managed settings are recorded before the native list is built. If a parameter is
        // rejected below, they stay set even though startMeasurement is never called.
        CurrentLogSettings = measureLogSettings;
        // A fresh fast-static native settings object is built on each call, so parameters from
        // earlier calls are not carried over.
        _proxyNativeLogSettings = new LogSettingsProxy(SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        foreach (var i_logParameter in measureLogSettings.GetLogParameters())
        {
          // Only parameters that wrap a native parameter proxy can be passed on. Any other
          // subclass throws ArgumentException, and the native call is skipped.
          if (i_logParameter is IProxyObjectHolder<ILogParameterProxy> proxyHolder)
          {
            _proxyNativeLogSettings.add(proxyHolder.ProxyObject);
          }
          else
          {
            throw new ArgumentException("Unknown parameter subclass", nameof(measureLogSettings));
          }
        }
        // The fast-static view is fetched from ProxyObject on each access rather than cached.
        ProxyObject_FastStaticSession.startMeasurement(_proxyNativeLogSettings);
      }
    }

    /// <summary>Cancel a session measurement by not logging in measurement-related file.</summary>
    /// <remarks>
    /// It allows switching the receiver to another measurement mode faster.<br/>
    /// No more new <see cref="TorvaDor.Interfaces.Gnss.DataLog.IObservationInfo"/>s will be added to <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.OtfObservationInfos"/>
    /// during cancellation.<br/>
    /// After CancelMeasurement() has been called and logging has been interrupted, no <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.LogInfoUpdate"/>
    /// event is being fired about <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogInfo"/> telegram
    /// for <paramref name="measureLogSettings"/>, because logging did not finish formally.
    /// </remarks>
    /// <param name="measureLogSettings">
    /// A <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogSettings"/> instance describing measurement settings.
    /// It has to be at least partly valid session <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogParameterType.SurveyLogSessionTypes"/>.
    /// </param>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override void CancelMeasurement(LogSettings measureLogSettings)
    {
      lock (_measureLogSettingsLock)
      {
        // This uses the same conversion as StartMeasurement, under the same
        // _measureLogSettingsLock.
        _proxyNativeLogSettings = new LogSettingsProxy(SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        foreach (var i_logParameter in measureLogSettings.GetLogParameters())
        {
          if (i_logParameter is IProxyObjectHolder<ILogParameterProxy> proxyHolder)
          {
            _proxyNativeLogSettings.add(proxyHolder.ProxyObject);
          }
          else
          {
            throw new ArgumentException("Unknown parameter subclass", nameof(measureLogSettings));
          }
        }
        ProxyObject_FastStaticSession.cancelMeasurement(_proxyNativeLogSettings);
        // After cancelling, both the native and the managed settings are cleared, so
        // CurrentLogSettings returns null until a new start.
        _proxyNativeLogSettings = null;
        CurrentLogSettings = null;
      }
    }

    /// <summary>Store session measurement.</summary>
    /// <remarks>
    /// New <see cref="TorvaDor.Interfaces.Gnss.DataLog.IObservationInfo"/>s will be added to <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.OtfObservationInfos"/>
    /// during the storing procedure.<br/>
    /// After StoreMeasurement() has been called and the associated time parameters have passed, a <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession.LogInfoUpdate"/>
    /// event is being fired to inform about the complete/final <see cref="TorvaDor.Interfaces.Gnss.DataLog.LogInfo"/> telegram
    /// for <paramref name="measureLogSettings"/>.
    /// </remarks>
    /// <param name="measureLogSettings">
    /// A <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogSettings"/> instance describing measurement settings.
    /// It has to be at least partly valid for this type of session <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.LogParameterType.SurveyLogSessionTypes"/>.
    /// </param>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override void StoreMeasurement(LogSettings measureLogSettings)
    {
      lock (_measureLogSettingsLock)
      {
        // A new native settings object is built from the settings passed in, not from the ones
        // given to StartMeasurement.
        _proxyNativeLogSettings = new LogSettingsProxy(SurveyLogSessionTypeProxy.SurveyLogSessionType_FastStatic);
        foreach (var i_logParameter in measureLogSettings.GetLogParameters())
        {
          if (i_logParameter is IProxyObjectHolder<ILogParameterProxy> proxyHolder)
          {
            _proxyNativeLogSettings.add(proxyHolder.ProxyObject);
          }
          else
          {
            throw new ArgumentException("Unknown parameter subclass", nameof(measureLogSettings));
          }
        }
        ProxyObject_FastStaticSession.storeMeasurement(_proxyNativeLogSettings);
        // Settings are cleared only after storeMeasurement returns. If it throws, the previous
        // settings stay in place.
        _proxyNativeLogSettings = null;
        CurrentLogSettings = null;
      }
    }

    /// <summary>Gets <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.IFastStaticSurveyLogSession"/> from proxy reference</summary>
    private IFastStaticSurveyLogSessionProxy ProxyObject_FastStaticSession => ISurveyLogSessionProxy.getFastStaticSurveyLogSession(ProxyObject);

    /// <summary>Gets class-type of the <see cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/> .</summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession"/>
    public override SurveyLogSessionType SurveyLogSessionType
    {
      get
      {
        // Reverse lookup through SurveyLogSessionTypeMap that turns the native session type into
        // the managed enum value.
        return MappingTable<SurveyLogger.SurveyLogSessionTypeMap, SurveyLogSessionType, SurveyLogSessionTypeProxy>.Map.MapValueToKey(ProxyObject.getSurveyLogSessionType());
      }
    }

    /// <summary>
    /// Gets the proxy reference
    /// </summary>
    public ISurveyLogSessionProxy ProxyObject
    {
      get
      {
        return mProxyObject;
      }
      private set
      {
        mProxyObject = value;
      }
    }

    /// <summary>
    /// Updates the object from proxy
    /// </summary>
    public void UpdateFromProxy() { }
  }
}
