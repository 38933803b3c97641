namespace TorvaDor.DriverCommon.Interfaces.StatusLight
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.StatusLight;

    /// <summary>
    /// Base class for a status light SSI interface. 
    /// A status light is a physical LED-like marker controlled by the instrument.
    /// </summary>
    public abstract class SsiStatusLightBase : ISsiStatusLight
    {
        /// <summary>
        /// When overridden in a deriving class lists the supported status light types.
        /// </summary>
        public abstract IEnumerable<StatusLightType> ListSupportedStatusLightTypes();

        /// <summary>
        /// When overridden in a deriving class, creates a status light configuration that is populated with default values for a specified status light type.
        /// </summary>
        /// <param name="type">The status light type for which the configuration is created.</param>
        public abstract IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type);

        /// <summary>
        /// When overridden in a deriving class, gets the status light configuration.
        /// </summary>
        public abstract IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        /// <summary>
        /// When overridden in a deriving class, sets the configuration of the status lights.
        /// </summary>
        public abstract void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration);

        /// <summary>
        /// Determines whether the specified status light type is supported.
        /// </summary>
        public virtual bool IsSupported(StatusLightType type)
        {
            // The result depends on ListSupportedStatusLightTypes; it is enumerated again on every
            // call.
            return this.ListSupportedStatusLightTypes().Contains(type);
        }

        /// <summary>
        /// Begins an asynchronous call to get status light configuration.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback, object state)
        {
            // GetStatusLightConfiguration runs through AsyncHelper; its result and any exception
            // are collected by EndGetStatusLightConfiguration.
            return AsyncHelper.BeginMethod(this.GetStatusLightConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to get status light configuration.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback)
        {
            // Forwards with a null state.
            return this.BeginGetStatusLightConfiguration(asyncCallback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to get status light configuration.
        /// </summary>
        public virtual IEnumerable<IStatusLightConfiguration> EndGetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // The type argument must be the exact return type of GetStatusLightConfiguration.
            return AsyncHelper.EndMethod<IEnumerable<IStatusLightConfiguration>>(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous call to set status light configuration.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback, object state)
        {
            // The caller's collection is handed to the background call as is, so changing it
            // before the operation ends can change what gets applied.
            return AsyncHelper.BeginMethod(this.SetStatusLightConfiguration, statusLightConfiguration, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to set status light configuration.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback)
        {
            // Forwards with a null state.
            return this.BeginSetStatusLightConfiguration(statusLightConfiguration, asyncCallback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to set status light configuration.
        /// </summary>
        public virtual void EndSetStatusLightConfiguration(IAsyncResult asyncResult)
        {
            // Lets a failure from SetStatusLightConfiguration reach the caller here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the SSI interface type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Identifies this object as the StatusLight feature.
            get { return TorvaDor.Interfaces.InterfaceType.StatusLight; }
        }
    }
}
