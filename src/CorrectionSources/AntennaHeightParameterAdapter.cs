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

using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.DataLog;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using AntennaHeightConfiguration = TorvaDor.Interfaces.Gnss.Antenna.AntennaHeightConfiguration;
using MeasurementMethod = TorvaDor.Interfaces.Gnss.Antenna.MeasurementMethod;

namespace CorrectionSources
{
  /// <summary>
  /// Antenna height log parameter backed by a native parameter proxy. The constructor does not read
  /// from the proxy, so HeightConfiguration keeps the base default until it is set or
  /// UpdateFromProxy runs.
  /// </summary>
  class AntennaHeightParameterAdapter : LogAntennaHeightParameter, IProxyObjectHolder<ILogParameterProxy>
  {
    private ILogParameterProxy mProxyObject;

    /// <summary>Initializes a new instance of the <see cref="AntennaHeightParameterAdapter"/> class.</summary>
    /// <param name="proxyObject">Reference to proxy parameter object</param>
    public AntennaHeightParameterAdapter(ILogParameterProxy proxyObject)
      : base()
    {
      ProxyObject = proxyObject;
    }

    /// <summary>
    /// Gets or sets the AntennaHeight and measurement method used to create this log file.
    /// AntennaHeight is given in meters, measured from an arbitrary reference point at the antenna related to the measurement method.
    /// </summary>
    /// <value>
    /// The AntennaHeight and measurement method in use.
    /// </value>
    /// <seealso cref="TorvaDor.Interfaces.Gnss.DataLog.ILogAntennaHeightParameter"/>
    public override AntennaHeightConfiguration HeightConfiguration
    {
      get { return base.HeightConfiguration; }
      set
      {
        // The value is copied into an adapter that owns its own native configuration proxy. Later
        // edits made through the stored adapter are then forwarded to that proxy.
        AntennaHeightConfigurationAdapter antennaHeightAdapter = new AntennaHeightConfigurationAdapter(value);
        // The native side is set before the base property. If this call throws, the managed value
        // stays as it was.
        ProxyObject_AntennaHeightParameter.setHeightConfiguration(antennaHeightAdapter.ProxyObject);
        // The base stores the adapter, not the caller's object, so later changes to the caller's
        // instance are not forwarded.
        base.HeightConfiguration = antennaHeightAdapter;
      }
    }

    /// <summary>Gets <see cref="Brimeto.Gnss.Ssi.DataLog.Core.Interfaces.ILogAntennaHeightParameter"/> from proxy reference</summary>
    private ILogAntennaHeightParameterProxy ProxyObject_AntennaHeightParameter => ILogParameterProxy.getLogAntennaHeightParameter(ProxyObject);

    /// <summary>
    /// Gets the proxy reference
    /// </summary>
    public ILogParameterProxy ProxyObject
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

    public void UpdateFromProxy()
    {
      var heightConfiguration = ProxyObject_AntennaHeightParameter.getHeightConfiguration();
      // A plain AntennaHeightConfiguration is built here, not an adapter, so later property edits
      // on it do not reach the native side.
      base.HeightConfiguration = new AntennaHeightConfiguration(
        heightConfiguration.getAntennaHeight(),
        MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(
          heightConfiguration.getMeasurementMethod()));
    }

    /// <summary>
    /// Keeps a managed antenna height configuration and its native counterpart in step. Each setter
    /// writes both sides.
    /// </summary>
    private class AntennaHeightConfigurationAdapter : AntennaHeightConfiguration, IProxyObjectHolder<AntennaHeightConfigurationProxy>
    {
      private AntennaHeightConfigurationProxy mProxyObject;

      /// <summary>AntennaHeightConfigurationProxy adapter</summary>
      /// <param name="antennaHeight">Correspondent antenna height settings</param>
      public AntennaHeightConfigurationAdapter(AntennaHeightConfiguration antennaHeight)
        : base(antennaHeight.AntennaHeight, antennaHeight.MeasurementMethod)
      {
        // The measurement method is translated to the native enum through MeasurementMethodMap;
        // the height in meters is passed through unchanged.
        ProxyObject = new AntennaHeightConfigurationProxy(
          antennaHeight.AntennaHeight,
          MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapKeyToValue(antennaHeight.MeasurementMethod));
      }

      /// <summary>
      /// Gets or sets the value of the antenna height in meter.
      /// </summary>
      public override double AntennaHeight
      {
        get { return base.AntennaHeight; }
        set
        {
          // The managed value is written first. If the native setter then throws, the two sides
          // differ.
          base.AntennaHeight = value;
          ProxyObject.setAntennaHeight(value);
        }
      }

      /// <summary>
      /// Gets or sets the measurement method to use when evaluating the <see cref="Brimeto.Gnss.Ssi.Antenna.Core.AntennaHeightConfiguration.AntennaHeight"/>.
      /// </summary>
      public override MeasurementMethod MeasurementMethod
      {
        get { return base.MeasurementMethod; }
        set
        {
          base.MeasurementMethod = value;
          ProxyObject.setMeasurementMethod(MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapKeyToValue(value));
        }
      }

      /// <summary>
      /// Gets the proxy reference
      /// </summary>
      public AntennaHeightConfigurationProxy ProxyObject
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

      public void UpdateFromProxy()
      {
        // These values are written straight to base so that refreshing does not call back into the
        // native setters.
        base.AntennaHeight = ProxyObject.getAntennaHeight();
        base.MeasurementMethod = MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>.Map.MapValueToKey(ProxyObject.getMeasurementMethod());
      }
    }
  }
}
