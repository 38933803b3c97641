using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.Search;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    ///  Web service model defining an instance with the configuration data applied to a Total Station radio
    /// </summary>
    /// <remarks>
    /// <para>
    /// Use this model to read and write the radio configuration data in a Total Station radio.
    /// </para>
    /// </remarks>
    public abstract class SsiRadioConfigurationTSBase : ISsiRadioConfigurationTS
    {
        /// <summary>
        /// Gets all radio modes currently supported by the driver implementation.
        /// </summary>
        public abstract IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <summary>
        /// Checks if a radio mode is supported.
        /// </summary>
        /// <param name="mode">The RadioMode to check.</param>
        /// <returns>True if the radio mode is supported; False otherwise.</returns>
        public virtual bool IsSupported(RadioMode mode)
        {
            // Queries the subclass list on each call; an empty list makes every mode unsupported.
            return ListSupportedRadioModes().Contains(mode);
        }

        /// <summary>
        /// Creates a new instance of the SsiRadioConfigurationTS class.
        /// </summary>
        /// <param name="mode">Defines the mode of the radio modem.</param>
        public abstract IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);

        /// <summary>
        /// Get the radio configuration.
        /// </summary>
        /// <returns>The <see cref="RadioConfiguration"/> indicating the state of the radio.</returns>
        public abstract IRadioConfigurationTS GetRadioConfiguration();

        /// <summary>
        /// Sets the radio modem configuration.
        /// </summary>
        /// <param name="radioConfiguration">The <see cref="RadioConfiguration"/> to apply to the radio modem.</param>
        public abstract void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);

        #region Implemented Asynchronous Methods
        #region BeginGetRadioConfiguration.

        /// <summary>
        /// Initiates an asynchronous call to perform a get radio configuration.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the Get Radio Configuration is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular get radio configuration request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous Get Radio Configuration.</returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // GetRadioConfiguration runs through AsyncHelper; the configuration is obtained only
            // by passing the result to EndGetRadioConfiguration.
            return AsyncHelper.BeginMethod(GetRadioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Initiates an asynchronous call to perform a get radio configuration.
        /// </summary>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the Get Radio Configuration is complete.</param>
        /// <returns>An IAsyncResult that references the asynchronous Get Radio Configuration.</returns>
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            // Convenience overload that passes a null state.
            return BeginGetRadioConfiguration(asyncCallback, null);
        }
        #endregion

        #region EndGetRadioConfiguration.
        /// <summary>
        /// Awaits the pending asynchronous function operation and returns the results.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult returned by the call to BeginGetRadioConfiguration.</param>
        public virtual IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Typed end call returning the configuration produced by the wrapped
            // GetRadioConfiguration.
            return AsyncHelper.EndMethod<IRadioConfigurationTS>(asyncResult);
        }
        #endregion
        #region BeginSetRadioConfiguration.

        /// <summary>
        /// Initiates an asynchronous call to perform a set radio configuration.
        /// </summary>
        /// <param name="radioConfiguration">Input Parameter</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the Set Radio Configuration is complete.</param>
        /// <param name="state">A user-provided object that distinguishes this particular set radio configuration request from other requests.</param>
        /// <returns>An IAsyncResult that references the asynchronous SetRadioConfiguration.</returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state)
        {
            // The configuration object is passed as given to SetRadioConfiguration; if the caller
            // changes it before the operation runs, the changed values are used.
            return AsyncHelper.BeginMethod(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Initiates an asynchronous call to perform a set radio configuration.
        /// </summary>
        /// <param name="radioConfiguration">Input Parameter</param>
        /// <param name="asyncCallback">An optional asynchronous callback, to be called when the Set Radio Configuration is complete.</param>
        /// <returns>An IAsyncResult that references the asynchronous SetRadioConfiguration.</returns>
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback)
        {
            // Convenience overload that passes a null state.
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }
        #endregion

        #region EndSetRadioConfiguration.
        /// <summary>
        /// Awaits the pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult returned by the call to BeginSetRadioConfiguration.</param>
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            // Call this to wait for the set to finish; AsyncHelper is expected to surface any
            // failure from SetRadioConfiguration here.
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion
        #endregion

        /// <summary>
        /// Provides the version and type of the current interface.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Fixed identifier of this interface, the same for every driver subclass.
            get { return TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.RadioConfigurationTS; }
        }
    }
}
