using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Power;

namespace TorvaDor.DriverCommon.Interfaces.Power
{
  /// <summary>Base class for all power interfaces.</summary>
  public abstract class SsiPowerBase : ISsiPower
  {
    /// <summary>
    /// Returns a Collection of IPowerSource matching the TPowerSource type.
    /// </summary>    
    /// <typeparam name="TPowerSource">The type of power sources to return. For example: IBattery or IExternalPower.</typeparam>
    /// <returns>Collection of IPowerSource matching the TPowerSource type.</returns>
    public abstract IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : class, IPowerSource;

    ///<summary>
    ///Fires when the current power source has changed.
    ///</summary>
    public virtual event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

    /// <summary>
    /// Gets the current power source.
    /// </summary>
    /// <value>Interface of system current power source.</value>
    public virtual IPowerSource CurrentPowerSource { get; protected set; }

    /// <summary>
    /// Asynchronous version of <see cref="GetPowerSources"/>.
    /// </summary>
    /// <param name="callback">
    /// An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is complete.</param>
    /// <param name="state">
    /// An user-provided object that distinguishes this particular asynchronous request from other and would be
    /// returned in the asyncResponse.AsyncState property.</param>
    /// <typeparam name="TPowerSource">The type of power sources to return. For example: IBattery or IExternalPower.</typeparam>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters; for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback, object state) where TPowerSource : class, IPowerSource
    {
      // The blocking call is handed to AsyncHelper by method group, closed over TPowerSource. The
      // matching End call must ask for the same TPowerSource, or the result cast will not match.
      return AsyncHelper.BeginMethod(GetPowerSources<TPowerSource>, callback, state);
    }

    /// <summary>
    /// Asynchronous version of <see cref="GetPowerSources"/>
    /// </summary>
    /// <param name="callback">
    /// An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is complete.</param>
    /// <typeparam name="TPowerSource">The type of power sources to return. For example: IBattery or IExternalPower.</typeparam>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters; for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback) where TPowerSource : class, IPowerSource
    {
      // Passes a null state, so AsyncState on the returned result is null for callers that use
      // this overload.
      return BeginGetPowerSources<TPowerSource>(callback, null);
    }

    /// <summary>
    /// Asynchronous version of <see cref="GetPowerSources"/>.
    /// </summary>
    /// <param name="asyncResult">The asynchronous result returned by the BeginGetPowerSources call.</param>
    /// <typeparam name="TPowerSource">The type of power sources to return. For example: IBattery or IExternalPower.</typeparam>
    /// <returns>Collection of IPowerSource matching the TPowerSource type.</returns>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timed out.</exception>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters; for example: the object lens is appended on NA940, etc.
    /// </exception>
    /// <exception cref="SsiException">Thrown when this method is signaled but the operation does not successfully complete.</exception>
    /// <exception cref="SsiObjectDisposedException">Thrown when trying to access a disposed object.</exception>
    public virtual IEnumerable<TPowerSource> EndGetPowerSources<TPowerSource>(IAsyncResult asyncResult) where TPowerSource : class, IPowerSource
    {
      // The type argument must match the one given to BeginGetPowerSources. EndMethod returns the
      // result as IEnumerable of that type, and any exception from the blocking call surfaces here
      // rather than at Begin.
      return AsyncHelper.EndMethod<IEnumerable<TPowerSource>>(asyncResult);
    }

    /// <summary>
    /// Called when the current power source has changed.
    /// </summary>
    /// <param name="sensor">Instance that raised the event.</param>
    /// <param name="e">The argument of the event.</param>
    protected virtual void OnCurrentPowerSourceChanged(ISensor sensor, PowerSourceEventArgs e)
    {
      // Copies the delegate to a local first, so a subscriber that leaves between the null check
      // and the call cannot cause a null invocation.
      EventHandler<PowerSourceEventArgs> handler = CurrentPowerSourceChanged;

      // With no subscribers the event is null, and raising it is then skipped.
      if (handler != null)
        handler(sensor, e);
    }

    /// <summary>
    /// Gets the kind of interface it is.
    /// </summary>
    /// <value><see cref="InterfaceType.Power"/></value>
    public InterfaceType InterfaceType
    {
      // Always Power, whatever the derived driver, so this getter is not virtual.
      get { return InterfaceType.Power; }
    }
  }
}
