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
  partial class LogFastStaticTimeParameterAdapter : LogFastStaticTimeParameter, IProxyObjectHolder<ILogParameterProxy>
  {
    /// <summary>Initializes a new instance of the <see cref="LogFastStaticTimeParameterAdapter"/> class.</summary>
    /// <param name="proxyObject">Reference to proxy parameter object</param>
    public LogFastStaticTimeParameterAdapter(ILogParameterProxy proxyObject)
      : base()
    {
      // The proxy must be assigned before UpdateFromProxy, which reads the three wait times
      // through it.
      ProxyObject = proxyObject;
      // Loads the native wait times, so reads match the native state from construction on.
      UpdateFromProxy();
    }

    /// <summary>
    /// Gets or sets the time (in seconds) to be waited/collected until logging starts when more than 4 satellites are available.
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogFastStaticTimeParameter"/>
    public override uint Time4SV
    {
      get { return base.Time4SV; }
      set
      {
        base.Time4SV = value;
        // The base is written before the native side. If the native setter throws, the managed and
        // native times differ.
        ProxyObject_Parameter.setTime4SV(value);
      }
    }

    /// <summary>
    /// Gets or sets the time (in seconds) to be waited/collected until logging starts when more than 5 satellites are available.
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogFastStaticTimeParameter"/>
    public override uint Time5SV
    {
      get { return base.Time5SV; }
      set
      {
        base.Time5SV = value;
        // This has the same order as Time4SV: managed first, then native.
        ProxyObject_Parameter.setTime5SV(value);
      }
    }

    /// <summary>
    /// Gets or sets the time (in seconds) to be waited/collected until logging starts when more than 6 satellites are available.
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogFastStaticTimeParameter"/>
    public override uint Time6SV
    {
      get { return base.Time6SV; }
      set
      {
        base.Time6SV = value;
        // This has the same order as Time4SV: managed first, then native.
        ProxyObject_Parameter.setTime6SV(value);
      }
    }

    /// <summary>Gets <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.ILogFastStaticTimeParameter"/> from proxy reference</summary>
    private ILogFastStaticTimeParameterProxy ProxyObject_Parameter => ILogParameterProxy.getLogFastStaticTimeParameter(ProxyObject);

    /// <summary>
    /// Gets the proxy reference
    /// </summary>
    public ILogParameterProxy ProxyObject { get; private set; }

    public void UpdateFromProxy()
    {
      base.Time4SV = ProxyObject_Parameter.getTime4SV();
      base.Time5SV = ProxyObject_Parameter.getTime5SV();
      base.Time6SV = ProxyObject_Parameter.getTime6SV();
    }
  }
}
