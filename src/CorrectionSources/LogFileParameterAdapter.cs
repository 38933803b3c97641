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
  /// <summary>
  /// File location log parameter backed by a native parameter proxy. The constructor loads the path
  /// and name from the proxy straight away.
  /// </summary>
  class LogFileParameterAdapter : LogFileParameter, IProxyObjectHolder<ILogParameterProxy>
  {
    /// <summary>Initializes a new instance of the <see cref="LogFileParameterAdapter"/> class.</summary>
    /// <param name="proxyObject">Reference to proxy parameter object</param>
    public LogFileParameterAdapter(ILogParameterProxy proxyObject)
      : base()
    {
      ProxyObject = proxyObject;
      // This fills FilePath and FileName from the native side, so reads return the native values
      // from construction on.
      UpdateFromProxy();
    }

    /// <summary>
    /// Gets or sets path of the file to use (with final backslash).
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogFileParameter"/>
    public override string FilePath
    {
      get { return base.FilePath; }
      set
      {
        base.FilePath = value;
        // Null is kept in the managed property, but the native side receives an empty string.
        // After UpdateFromProxy, FilePath holds whatever the native getter returns in its place.
        var val = value ?? string.Empty;
        ProxyObject_FileParameter.setFilePath(val);
      }
    }

    /// <summary>
    /// Gets or sets name of the file to use (null == session name).
    /// </summary>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogFileParameter"/>
    public override string FileName
    {
      get { return base.FileName; }
      set
      {
        base.FileName = value;
        // Same null handling as FilePath: the managed value keeps null, and the native side gets
        // an empty string.
        var val = value ?? string.Empty;
        ProxyObject_FileParameter.setFileName(val);
      }
    }

    /// <summary>Gets <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.ILogFileParameter"/> from proxy reference</summary>
    private ILogFileParameterProxy ProxyObject_FileParameter => ILogParameterProxy.getLogFileParameter(ProxyObject);

    /// <summary>
    /// Gets the proxy reference
    /// </summary>
    public ILogParameterProxy ProxyObject { get; private set; }

    /// <summary>
    /// Updates the object from proxy
    /// </summary>
    public void UpdateFromProxy()
    {
      // These values are assigned to base directly, so refreshing does not write them back through
      // the native setters.
      base.FilePath = ProxyObject_FileParameter.getFilePath();
      base.FileName = ProxyObject_FileParameter.getFileName();
    }
  }
}
