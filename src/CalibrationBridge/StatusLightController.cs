/*
 * Exposes a connected total station's status lights through the SsiStatusLightBase contract by
 * forwarding each call to a status light proxy. Local StatusLightType and StatusLightState values
 * are translated to and from the proxy's enums through two private mapping tables. The constructor
 * and every public method first require the sensor to be connected. Reads turn proxy
 * configurations into StatusLightConfiguration objects. Writes build one proxy configuration per
 * input and send them all together in a single vector.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.StatusLight;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.StatusLight;
using System.Collections.Generic;
using System.Linq;

namespace CalibrationBridge
{
  internal class StatusLightController : SsiStatusLightBase
  {
    /// <summary>
    /// Kept only so each call can check the connection state.
    /// </summary>
    private readonly ProxySensor m_Sensor;
    /// <summary>
    /// Obtained once in the constructor and reused by all calls.
    /// </summary>
    private readonly ISsiStatusLightProxy m_ProxySsiStatusLight;

    public StatusLightController(ProxyTotalStation sensor, ISsiInterfaceProxy proxyInterface)
    {
      m_Sensor = sensor;

      // Checked before the proxy is fetched, so a disconnected sensor never yields a controller.
      if (m_Sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();

      m_ProxySsiStatusLight = ISsiStatusLightProxy.getSsiStatusLight(proxyInterface);
    }

    /// <summary>
    /// Copies type, brightness, current state and the supported-state list from the proxy, mapping
    /// each enum back to its local value.
    /// </summary>
    private IStatusLightConfiguration CreateStatusLightConfiguration_(IStatusLightConfigurationProxy proxylightConfiguration)
    {
      var stateVector = proxylightConfiguration.listSupportedStatusLightStates();
      var states = new List<StatusLightState>();
      // The proxy list is read by index with size and getitem, so it is copied item by item rather
      // than queried with LINQ.
      for (var i = 0; i < stateVector.size(); i++)
        states.Add(LightStateMap.Map.MapValueToKey(stateVector.getitem(i)));

      return new StatusLightConfiguration(LightTypeMap.Map.MapValueToKey(proxylightConfiguration.getLightType()), proxylightConfiguration.getBrightness(), LightStateMap.Map.MapValueToKey(proxylightConfiguration.getLightState()), states);
    }

    /// <summary>
    /// The proxy configuration is created for the mapped light type and then given the state and
    /// brightness, so the type cannot be changed afterwards.
    /// </summary>
    private IStatusLightConfigurationProxy CreateProxyStatusLightConfiguration_(IStatusLightConfiguration lightStatus, ISsiStatusLightProxy proxyLight)
    {
      var proxyStatus = proxyLight.createStatusLightConfiguration(LightTypeMap.Map.MapKeyToValue(lightStatus.LightType));
      proxyStatus.setLightState(LightStateMap.Map.MapKeyToValue(lightStatus.LightState));
      proxyStatus.setBrightness(lightStatus.Brightness);
      return proxyStatus;
    }

    public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType lightType)
    {
      if (m_Sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();

      // The proxy creates the default configuration for the type, which is converted before being
      // returned.
      var proxyStatus = m_ProxySsiStatusLight.createStatusLightConfiguration(LightTypeMap.Map.MapKeyToValue(lightType));
      return CreateStatusLightConfiguration_(proxyStatus);
    }

    public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
    {
      if (m_Sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();

      // Select is lazy, so each configuration is converted only when the caller enumerates the
      // result, after the connection check has already run.
      return m_ProxySsiStatusLight.getStatusLightConfiguration().Select(CreateStatusLightConfiguration_);
    }

    public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
    {
      if (m_Sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();

      var proxyTypes = m_ProxySsiStatusLight.listSupportedStatusLightTypes();
      // Also lazy: types are mapped as the result is enumerated.
      return proxyTypes.Select(proxyType => LightTypeMap.Map.MapValueToKey(proxyType));
    }

    public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> configurations)
    {
      if (m_Sensor.ConnectionState != ConnectionState.Connected)
        throw new NotConnectedException();

      // Each input becomes a new proxy configuration. An empty input leads to an empty vector
      // being sent.
      var proxyconfigs = configurations.Select(config => CreateProxyStatusLightConfiguration_(config, m_ProxySsiStatusLight));
      var proxyvector = new StatusLightConfigurationVector();

      // Enumerating here runs the lazy Select once, so each input configuration is converted
      // exactly once.
      foreach (var proxyconfig in proxyconfigs)
        proxyvector.Add(proxyconfig);

      // All configurations are applied in one proxy call rather than one call per light.
      m_ProxySsiStatusLight.setStatusLightConfiguration(proxyvector);
    }

    /// <summary>
    /// Pairs each local light type with its proxy counterpart. It is used in both directions.
    /// </summary>
    private class LightTypeMap : MappingTable<LightTypeMap, StatusLightType, StatusLightTypeProxy>
    {
      protected override void Fill()
      {
        Add(StatusLightType.BlueLED, StatusLightTypeProxy.BlueLED);
        Add(StatusLightType.GreenLED, StatusLightTypeProxy.GreenLED);
        Add(StatusLightType.RedLED, StatusLightTypeProxy.RedLED);
        Add(StatusLightType.WhiteLED, StatusLightTypeProxy.WhiteLED);
      }
    }

    /// <summary>
    /// Pairs each local light state with its proxy counterpart. It covers the states that are read
    /// from and written to the proxy.
    /// </summary>
    private class LightStateMap : MappingTable<LightStateMap, StatusLightState, StatusLightStateProxy>
    {
      protected override void Fill()
      {
        Add(StatusLightState.Off, StatusLightStateProxy.Off);
        Add(StatusLightState.On, StatusLightStateProxy.On);
        Add(StatusLightState.Slow, StatusLightStateProxy.Slow);
        Add(StatusLightState.Fast, StatusLightStateProxy.Fast);
        Add(StatusLightState.FastIfLocked, StatusLightStateProxy.FastIfLocked);
        Add(StatusLightState.OnIfUnLocked, StatusLightStateProxy.OnIfUnLocked);
        Add(StatusLightState.OnIfLocked, StatusLightStateProxy.OnIfLocked);
      }
    }
  }
}
