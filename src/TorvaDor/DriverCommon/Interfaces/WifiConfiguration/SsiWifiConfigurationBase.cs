/*
 * Provides the shared part of a Wi-Fi configuration interface. Subclasses supply the supported
 * parameter types, parameter creation, and synchronous get and set of WifiSettings. The base
 * builds the support check, the typed creation call and the Begin/End pairs on top of these,
 * handing the abstract synchronous methods to AsyncHelper, and each Begin is completed by passing
 * its IAsyncResult to the matching End.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.WifiConfiguration;
using InterfaceType = TorvaDor.InterfaceType;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    public abstract class SsiWifiConfigurationBase : ISsiWifiConfiguration
    {
        #region ISsiInterface Members
        public InterfaceType InterfaceType { 
            get { return global::TorvaDor.Interfaces.InterfaceType.WifiConfiguration; } }

        #endregion

        #region ISsiWifiConfiguration Members

        public virtual bool IsSupported(WifiParameterType wifiParameterType)
        {
            // Asks the subclass for the full list on every call and searches it linearly.
            return ListSupportedWifiParameterTypes().Contains(wifiParameterType);
        }

        public abstract IEnumerable<WifiParameterType> ListSupportedWifiParameterTypes();

        public abstract IWifiParameter CreateWifiParameter(WifiParameterType parameterType);

        public virtual TWifiParameter CreateWifiParameter<TWifiParameter>(WifiParameterType<TWifiParameter> parameterType) where TWifiParameter : IWifiParameter
        {
            // Delegates to the untyped overload, then casts the result. If the subclass returns an
            // object that is not a TWifiParameter, the cast throws InvalidCastException.
            return (TWifiParameter) CreateWifiParameter((WifiParameterType) parameterType);
        }

        public abstract void SetWifiSettings(WifiSettings settings);

        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback, object state)
        {
            // Passes SetWifiSettings as a delegate bound to this instance, so the asynchronous
            // path runs whatever the subclass implements.
            return AsyncHelper.BeginMethod<WifiSettings>(SetWifiSettings, settings, callback, state);
        }
        
        /// <summary>
        /// Convenience overload with no state object. The two-argument BeginGetWifiSettings follows
        /// the same pattern.
        /// </summary>
        public virtual IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback)
        {
            return BeginSetWifiSettings(settings, callback, null);
        }
        
        public virtual void EndSetWifiSettings(IAsyncResult asyncResult)
        {
            // Takes the IAsyncResult returned by BeginSetWifiSettings.
            AsyncHelper.EndMethod(asyncResult);
        }
        
        public abstract WifiSettings GetWifiSettings();
        
        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod<WifiSettings>(GetWifiSettings, asyncCallback, state);
        }

        public virtual IAsyncResult BeginGetWifiSettings(AsyncCallback asyncCallback)
        {
            return BeginGetWifiSettings(asyncCallback, null);
        }

        public virtual WifiSettings EndGetWifiSettings(IAsyncResult asyncResult)
        {
            // Takes the IAsyncResult returned by BeginGetWifiSettings and returns the WifiSettings
            // obtained through AsyncHelper.
            return AsyncHelper.EndMethod<WifiSettings>(asyncResult);
        }
        #endregion
    }
}
