using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss
{
   /// <summary>
   /// Represents a wireless network for Gnss sensors.
   /// </summary>
   public abstract class SsiRadioConfigurationGnssBase : ISsiRadioConfigurationGnss
   {
      #region Members

      /// <summary>
      /// Returns the type of the current radio interface.
      /// </summary>
      public TorvaDor.InterfaceType InterfaceType
      {
         // Every radio configuration interface reports the same fixed interface type, so callers
         // can look it up through the sensor's interface registry regardless of the concrete
         // subclass.
         get { return TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.RadioConfigurationGnss; }
      }

      /// <summary>
      /// Lists all supported radio bandwidth modes (also called protocols). 
      /// </summary>
      /// <returns>
      /// An <see cref="System.Collections.Generic.IEnumerable{T}"/> of all supported <see cref="RadioProtocolType"/>.
      /// </returns>
      /// <remarks>
      /// <para>Sample code to list all supported radio bandwidth modes of the sensor:</para> 
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfiguration_ListSupportedRadioModes"/>
      /// </remarks>
      public abstract IEnumerable<RadioProtocolType> ListSupportedRadioModes();

      /// <summary>
      /// Checks if the radio bandwidth mode (also called protocol) is supported.
      /// </summary>
      /// <param name="mode">The bandwidth radio mode to be checked.</param>
      /// <returns>True if the mode is supported, false otherwise.</returns>
      /// <remarks>
      /// <para>Sample code to check if the TrimTalk450S protocol is supported:</para>
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfiguration_IsSupported"/>
      /// </remarks>
      public virtual bool IsSupported(RadioProtocolType mode)
      {
         // Rebuilds the whole list on each call, so a subclass whose list is costly to produce
         // should override this method. An unsupported mode simply yields false.
         return ListSupportedRadioModes().Contains(mode);
      }

      /// <summary>
      /// Creates the configuration of a passed radio type (protocol). 
      /// </summary>
      /// <param name="mode">The radio type to be checked.</param>
      /// <returns>The radio configuration of the given radio type.</returns>
      /// <remarks>
      /// <para>Sample code to create a configuration for TrimTalk450S:</para> 
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfigurationGnss_CreateConfiguration"/>
      /// </remarks>
      public abstract IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode);

      /// <summary>
      /// Gets the current radio configuration.
      /// </summary>
      /// <returns>
      /// The current radio configuration; otherwise, null if an error occurs.
      /// </returns>
      /// <remarks>
      /// <para>Sample code to get current radio configuration:</para>
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfiguration_GetRadioConfiguration"/>
      /// </remarks>
      public abstract IRadioConfigurationGnss GetRadioConfiguration();

      /// <summary>
      /// Sets the radio configuration.
      /// </summary>
      /// <param name="radioConfiguration">The new radio configuration.</param>      
      /// <remarks>
      /// <para>Sample code to get current Gnss radio configuration, change reception range and set the radio configuration afterwards:</para>
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfiguration_SetRadioConfiguration"/>
      /// </remarks>
      public abstract void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration);

      #region NET Framework async tools

      ///<summary>Begins an asynchronous request for the radio configuration.</summary>
      ///<returns>An IAsyncResult that represents the asynchronous request, which could still be pending.</returns>
      ///<param name="asyncCallback">An AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
      ///<param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests.</param>
      public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
      {
         // The getter runs on a worker through AsyncHelper. Any exception it throws is expected to
         // surface when EndGetRadioConfiguration is called, not here.
         return AsyncHelper.BeginMethod(GetRadioConfiguration, asyncCallback, state);
      }

      ///<summary>Begins an asynchronous request for the current radio configuration.</summary>
      ///<returns>An IAsyncResult that represents the asynchronous request, which could still be pending.</returns>
      ///<param name="asyncCallback">An AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
      public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
      {
         // Convenience overload with no caller state; the result's AsyncState will be null.
         return BeginGetRadioConfiguration(asyncCallback, null);
      }

      ///<summary>
      ///Ends a pending asynchronous radio configuration request.
      ///</summary>
      ///<returns>The current radio configuration.</returns>
      ///<param name="asyncResult">An IAsyncResult that stores state information and any user defined data for this asynchronous operation.</param>
      public virtual IRadioConfigurationGnss EndGetRadioConfiguration(IAsyncResult asyncResult)
      {
         // Must receive the IAsyncResult returned by BeginGetRadioConfiguration. A result returned
         // by BeginSetRadioConfiguration carries no configuration to cast.
         return AsyncHelper.EndMethod<IRadioConfigurationGnss>(asyncResult);
      }

      /// <summary>
      /// Begins an asynchronous request to set the current radio configuration.
      /// </summary>
      /// <param name="radioConfiguration">The new radio configuration.</param>      
      /// <param name="asyncCallback">An AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
      /// <param name="state">A user-provided object that distinguishes a particular asynchronous configuration request from other requests.</param>      
      /// <returns>An IAsyncResult that represents the asynchronous request, which could still be pending.</returns>
      /// <remarks>
      /// <para>Sample code to get current radio configuration and change it asynchronously:</para>
      /// <code lang="C#" source="..\Samples\RadioConfigurationGnss.cs" region="Sample_RadioConfiguration_BeginSetRadioConfiguration"/>
      /// </remarks>
      public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback,
                                                             object state)
      {
         // The configuration is passed through unchanged to SetRadioConfiguration on the worker.
         // Any validation is left to the subclass implementation.
         return AsyncHelper.BeginMethod(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
      }

      /// <summary>
      /// Begins an asynchronous request to set the current radio configuration.
      /// </summary>
      /// <param name="radioConfiguration">The new radio configuration.</param>      
      /// <param name="asyncCallback">An AsyncCallback delegate that references the method to invoke when the operation is complete.</param>
      /// <returns>An IAsyncResult that represents the asynchronous request, which could still be pending.</returns>
      public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback asyncCallback)
      {
         // Convenience overload with no caller state, mirroring the getter overload.
         return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
      }

      /// <summary>
      /// Ends a pending asynchronous radio configuration setter request.
      /// </summary>
      /// <param name="asyncResult">An IAsyncResult that stores state information and any user defined data for this asynchronous operation.</param>      
      public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
      {
         // Call this even though nothing is returned, so that an error raised by the setter is
         // observed and the asynchronous operation is completed.
         AsyncHelper.EndMethod(asyncResult);
      }

      #endregion

      #endregion



   }
}
