using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Reads and sets the WLAN settings of the sensor.
    /// </summary>
    public interface ISsiWifiConfiguration : ISsiInterface
    {
        bool IsSupported(WifiParameterType wifiParameterType);

        IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();

        IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        TWifiParameter CreateWifiParameter<TWifiParameter>(WifiParameterType<TWifiParameter> parameterType) where TWifiParameter : IWifiParameter;

        void SetWifiSettings(WifiSettings settings);

        IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback, object state);

        IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback);

        void EndSetWifiSettings(IAsyncResult asyncResult);

        WifiSettings GetWifiSettings();

        IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback, object state);

        IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback);

        WifiSettings EndGetWifiSettings(IAsyncResult asyncResult);
    }
}
