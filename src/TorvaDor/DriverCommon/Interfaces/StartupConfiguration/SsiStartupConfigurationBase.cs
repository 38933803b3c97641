using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.StartupConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.StartupConfiguration
{
    /// <summary>
    /// Base implementation of <see cref="ISsiStartupConfiguration"/>
    /// </summary>
    public abstract class SsiStartupConfigurationBase : ISsiStartupConfiguration
    {
        #region ISsiStartupConfiguration Methods

        /// <summary>
        /// Retrieves collection of supported startup modes.
        /// </summary>
        /// <returns>Collection of supported startup modes.</returns>
        public abstract IEnumerable<StartupMode> ListSupportedStartupModes();

        /// <summary>
        /// Indicates support for a given startup mode.
        /// </summary>
        /// <param name="mode">Startup mode to check support for.</param>
        /// <returns>Indicates support for a given startup mode.</returns>
        public virtual bool IsSupported(StartupMode mode)
        {
            // Support is whatever the derived class lists. A subclass that returns an empty
            // sequence supports no mode at all.
            return ListSupportedStartupModes().Contains(mode);
        }

        /// <summary>
        /// Retrieves current startup mode.
        /// </summary>
        /// <returns>Startup mode.</returns>        
        public abstract StartupMode GetStartupMode();

        /// <summary>
        /// Sets startup mode.
        /// </summary>
        /// <param name="startupMode">Startup mode.</param>
        public abstract void SetStartupMode(StartupMode startupMode);

        #region Asynchronous Methods
        /// <summary>
        /// Begin method to retrieve startup mode.
        /// </summary>
        /// <param name="asyncCallback">Async callback.</param>
        /// <param name="state">State.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback, Object state)
        {
            // This runs the abstract GetStartupMode through AsyncHelper. The result is collected
            // with EndGetStartupMode on the returned IAsyncResult.
            return AsyncHelper.BeginMethod(GetStartupMode, asyncCallback, state);
        }

        /// <summary>
        /// Begin method to retrieve startup mode.
        /// </summary>
        /// <param name="asyncCallback">Async callback.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback)
        {
            // Overload without caller state; it passes null as the state object.
            return BeginGetStartupMode(asyncCallback, null);
        }

        /// <summary>
        /// End method to retrieve startup mode.
        /// </summary>
        /// <param name="asyncResult">return value from call to BeginXxxxx</param>
        /// <returns>StartupMode</returns>
        public virtual StartupMode EndGetStartupMode(IAsyncResult asyncResult)
        {
            // Give this the IAsyncResult returned by BeginGetStartupMode. The type argument must
            // match the StartupMode result that BeginMethod produced.
            return AsyncHelper.EndMethod<StartupMode>(asyncResult);
        }

        /// <summary>
        /// Begin method to set startup mode.
        /// </summary>
        /// <param name="startupMode">Startup mode.</param>
        /// <param name="asyncCallback">Async callback.</param>
        /// <param name="state">State.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback, Object state)
        {
            // The mode is captured here and handed to SetStartupMode when the operation runs. Any
            // validation happens inside the derived implementation.
            return AsyncHelper.BeginMethod<StartupMode>(SetStartupMode, startupMode, asyncCallback, state);
        }

        /// <summary>
        /// Begin method to set startup mode.
        /// </summary>
        /// <param name="startupMode">Startup mode.</param>
        /// <param name="asyncCallback">Async callback.</param>
        /// <returns>Result of asynch operation.</returns>
        public virtual IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback)
        {
            // Overload without caller state; it passes null as the state object.
            return BeginSetStartupMode(startupMode, asyncCallback, null);
        }

        /// <summary>
        /// End method to set startup mode.
        /// </summary>
        /// <param name="asyncResult">return value from call to BeginXxxxx</param>
        public virtual void EndSetStartupMode(IAsyncResult asyncResult)
        {
            // Give this the IAsyncResult returned by BeginSetStartupMode. There is no return value
            // to take back.
            AsyncHelper.EndMethod(asyncResult);
        }
        #endregion

        #endregion

        #region ISsiInterface members

        /// <summary>
        /// Reports the interface type that driver must implement.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // This is fixed per base class, so derived drivers cannot report a different interface
            // type.
            get { return InterfaceType.StartupConfiguration; }
        }

        #endregion
    }
}
