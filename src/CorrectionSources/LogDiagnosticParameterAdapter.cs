using System;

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

using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
  partial class LogDiagnosticParameterAdapter : LogDiagnosticParameter, IProxyObjectHolder<ILogParameterProxy>
  {
    /// <summary>Initializes a new instance of the <see cref="LogDiagnosticParameterAdapter"/> class.</summary>
    /// <param name="proxyObject">Reference to proxy parameter object</param>
    public LogDiagnosticParameterAdapter(ILogParameterProxy proxyObject)
      : base()
    {
      // The proxy must be assigned before UpdateFromProxy, which reads through it.
      ProxyObject = proxyObject;
      // Pulls the current native values into the base properties, so reads reflect the native
      // state from construction on.
      UpdateFromProxy();
    }

    /// <summary>
    /// Gets or sets a value indicating whether raw observations should be
    /// corrected according to active corrections.
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogDiagnosticParameter"/>
    public override bool Corrections
    {
      get { return base.Corrections; }
      set
      {
        // The base is written before the native side. If the native call throws, the managed and
        // native values differ.
        base.Corrections = value;
        ProxyObject_DiagnosticParameter.setCorrections(value);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether diagnostics information should be computed about
    /// GNSS raw observations.
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogDiagnosticParameter"/>
    public override bool Diagnostics
    {
      get { return base.Diagnostics; }
      set
      {
        base.Diagnostics = value;
        ProxyObject_DiagnosticParameter.setDiagnostics(value);
      }
    }

    /// <summary>Gets or sets the interval in meters between position changes.</summary>
    /// <remarks>Position interval is only to use with dynamic surveys.</remarks>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogDiagnosticParameter"/>
    public override double PositionInterval
    {
      get { return base.PositionInterval; }
      set
      {
        base.PositionInterval = value;
        // The value is forwarded unchanged, in meters, with no range check here.
        ProxyObject_DiagnosticParameter.setPositionInterval(value);
      }
    }

    /// <summary>Gets <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.ILogDiagnosticParameter"/> from proxy reference</summary>
    private ILogDiagnosticParameterProxy ProxyObject_DiagnosticParameter => ILogParameterProxy.getLogDiagnosticParameter(ProxyObject);

    /// <summary>
    /// Gets the proxy reference
    /// </summary>
    public ILogParameterProxy ProxyObject { get; private set; }

    public void UpdateFromProxy()
    {
      base.Corrections = ProxyObject_DiagnosticParameter.getCorrections();
      base.Diagnostics = ProxyObject_DiagnosticParameter.getDiagnostics();
      base.PositionInterval = ProxyObject_DiagnosticParameter.getPositionInterval();
    }
  }
}
