using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.NMEAOutput;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.NMEA
{
    /// <summary>
    /// Provides a common Beta Implementation.
    /// </summary>
    public abstract class SsiNmeaOutputBetaBase : ISsiNmeaOutputBeta
    {
        /// <summary>
        /// Occures whenever <see cref="ConfigureNmeaOutput(INmeaOutputSettings)"/> needs to return information
        /// </summary>
        public virtual event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent;

        /// <summary>
        /// Gets a list of all supported <see cref="NmeaDevicePort"/>.
        /// </summary>
        /// <returns>List of <see cref="NmeaDevicePort"/>; might be empty</returns>
        public abstract IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort();

        /// <summary>
        /// Gets <see cref="InterfaceTypeGnss.NmeaOutputBeta"/>
        /// </summary>
        public InterfaceType InterfaceType
        {
            // This value is fixed here rather than left to subclasses, so every driver built on
            // this base reports the same interface type.
            get { return InterfaceTypeGnss.NmeaOutputBeta; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="NmeaDevicePort"/> is supported.
        /// </summary>
        /// <param name="nmeaOutputType">The <see cref="NmeaDevicePort"/>.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="NmeaDevicePort"/> is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(NmeaDevicePort nmeaOutputType)
        {
            // A null port is rejected up front with ArgumentNullException. Without this check it
            // would simply fall through to the supported-port lookup below.
            if (nmeaOutputType == null)
                throw new ArgumentNullException("nmeaOutputType");
            // The supported list is fetched again on every call, so each check reflects what
            // ListSupportedNmeaDevicePort returns at that moment. Matching uses the port type's
            // own equality through LINQ Contains. If the list is empty, every port is reported as
            // unsupported.
            return ListSupportedNmeaDevicePort().Contains(nmeaOutputType);
        }

        /// <summary>
        /// Starts an asynchronous operation to set the configuration values for NMEA output.
        /// This is a wrapper of <see cref="BeginConfigureNmeaOutput(INmeaOutputSettings,AsyncCallback,Object)"/> with <c>null</c> for the state to use.
        /// </summary>
        /// <param name="nmeaOutputSettings">The configuration for NMEA output.</param>
        /// <param name="asyncCallback">The <see cref="AsyncCallback"/> delegate called when the operation completes.</param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation, which could still be pending.
        /// </returns>
        /// <seealso cref="ConfigureNmeaOutput(INmeaOutputSettings)"/>
        /// <seealso cref="EndConfigureNmeaOutput"/>
        /// <seealso cref="BeginConfigureNmeaOutput(INmeaOutputSettings,AsyncCallback,Object)"/>
        public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback)
        {
            // This overload passes null as the state, so the state on the returned IAsyncResult
            // comes back null.
            return BeginConfigureNmeaOutput(nmeaOutputSettings, asyncCallback, null);
        }

        /// <summary>
        /// Starts an asynchronous operation to set the configuration values for NMEA output.
        /// </summary>
        /// <param name="nmeaOutputSettings">The configuration for NMEA output.</param>
        /// <param name="asyncCallback">The <see cref="AsyncCallback"/> delegate called when the operation completes.</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous operation from other ongoing operations.</param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation, which could still be pending.
        /// </returns>
        /// <seealso cref="ConfigureNmeaOutput(INmeaOutputSettings)"/>
        /// <seealso cref="EndConfigureNmeaOutput"/>
        /// <seealso cref="BeginConfigureNmeaOutput(INmeaOutputSettings,AsyncCallback)"/>
        public virtual IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback asyncCallback, object state)
        {
            // Any driver that overrides ConfigureNmeaOutput gets the asynchronous path
            // automatically. Settings are passed on unchanged, so null and validation handling
            // belong to that override.
            return AsyncHelper.BeginMethod(ConfigureNmeaOutput, nmeaOutputSettings, asyncCallback, state);
        }

        /// <summary>
        /// Configures NMEA Output
        /// </summary>
        /// <param name="outputSettings">defines Baudrate, enabled NMEA Outputs and they rate</param>
        public abstract void ConfigureNmeaOutput(INmeaOutputSettings outputSettings);

        /// <summary>
        /// Creates a meta object for the <see cref="INmeaOutputSettings"/> of the sub interface specified
        /// </summary>
        /// <param name="nmeaDevicePort">The nmea device port</param>
        /// <returns>Returns a new NMEA Output Settings instance.</returns>
        public abstract INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort);

        /// <summary>
        /// Creates a meta object for the <see cref="INmeaOutputSettings"/> of the sub interface specified
        /// </summary>
        /// <typeparam name="TNmeaOutputSetting">The type of the output settings</typeparam>
        /// <param name="nmeaOutputType">The nmea output type based on the supported output type on this driver.</param>
        /// <returns>Returns a new NMEA Output Settings instance.</returns>
        public virtual TNmeaOutputSetting CreateNmeaOutputSettings<TNmeaOutputSetting>(NmeaDevicePort<TNmeaOutputSetting> nmeaOutputType)
            where TNmeaOutputSetting : INmeaOutputSettings
        {
            // The double cast through object is needed because the compiler will not convert an
            // INmeaOutputSettings directly to the generic type parameter. If the non-generic
            // factory returns an object of a different type, this line throws
            // InvalidCastException.
            return (TNmeaOutputSetting)(object)CreateNmeaOutputSettings((NmeaDevicePort)nmeaOutputType);
        }

        /// <summary>
        /// Ends a pending asynchronous operation.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the asynchronous operation, which was returned by a call to BeginConfigureNmeaOutput.</param>
        /// <seealso cref="BeginConfigureNmeaOutput(INmeaOutputSettings,AsyncCallback,Object)"/>
        /// <seealso cref="BeginConfigureNmeaOutput(INmeaOutputSettings,AsyncCallback)"/>
        /// <seealso cref="ConfigureNmeaOutput(INmeaOutputSettings)"/>
        public virtual void EndConfigureNmeaOutput(IAsyncResult asyncResult)
        {
            // EndMethod receives only the IAsyncResult. That result must come from one of the
            // BeginConfigureNmeaOutput overloads.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Raises the <see cref="NmeaOutputEvent"/> event
        /// </summary>
        protected virtual void OnNmeaOutputEvent(NmeaOutputEventArgs e)
        {
            // The handler is copied into a local before the null check. This way a subscriber
            // removed on another thread between the check and the call cannot cause a
            // NullReferenceException.
            var handler = NmeaOutputEvent;
            // When nobody is subscribed, progress information is simply dropped. A handler that
            // throws passes its exception back to the caller of OnNmeaOutputEvent.
            if (handler != null)
                handler(this, e);
        }
    }
}
