using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.ObservationSettings;

namespace TorvaDor.DriverCommon.Interfaces.ObservationSettings
{
  /// <summary>
  /// Base implementation of <see cref="ISsiObservationSettings"/>.
  /// </summary>
  public abstract class SsiObservationSettingsBase : ISsiObservationSettings
  {
    #region ISsiInterface Members

    /// <summary>
    /// Gets the kind of interface it is.
    /// </summary>
    /// <value><see cref="InterfaceType.ObservationSettings"/></value>
    public InterfaceType InterfaceType
    {
      // A fixed value, shared by every observation settings driver.
      get { return InterfaceType.ObservationSettings; }
    }

    #endregion

    /// <summary>
    /// Gets the collection of supported observation parameter types.
    /// </summary>
    /// <returns>An instance of IEnumerable&lt;ObservationParameterType&gt;.</returns>
    public abstract IEnumerable<ObservationParameterType> ListSupportedObservationParameterTypes();

    /// <summary>
    /// Create an instance of <see cref="IObservationParameter">observation parameter</see>.
    /// </summary>
    /// <param name="parameterType">The type of the parameter in <see cref="ObservationParameterType"/>.</param>
    /// <returns>An instance of IObservationParameter.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException"> The ObservationParameterType is not supported.</exception>
    public abstract IObservationParameter CreateObservationParameter(ObservationParameterType parameterType);

    /// <summary>
    /// Gets the collection of current observation settings data (specified by each type ID).
    /// </summary>
    /// <returns>An instance of IEnumerable&lt;IObservationParameter&gt;.</returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters, for example, the object lens is append on NA940, etc.
    /// </exception>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timeout.</exception>
    public abstract IEnumerable<IObservationParameter> GetObservationParameters();

    /// <summary>
    /// Sets the collection of observation settings (specified by each type ID).
    /// </summary>
    /// <param name="parameters">Collection of observation settings to apply.</param>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters, for example, the object lens is append on NA940, etc.
    /// </exception>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timeout.</exception>
    public abstract void SetObservationParameters(IEnumerable<IObservationParameter> parameters);

    /// <summary>
    /// Asynchronous version of <see cref="GetObservationParameters"/>.
    /// </summary>
    /// <param name="callback"> An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is completed.</param>
    /// <param name="state">
    /// An user-provided object that distinguishes this particular asynchronous request from other and would be
    /// returned in the asyncResponse.AsyncState property.</param>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters, for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginGetObservationParameters(AsyncCallback callback, object state)
    {
      // The Get and Set pairs each wrap their abstract blocking method with AsyncHelper. Derived
      // drivers only implement the synchronous versions and get the Begin/End pairs for free.
      return AsyncHelper.BeginMethod(GetObservationParameters, callback, state);
    }

    /// <summary>
    /// Asynchronous version of <see cref="GetObservationParameters"/>
    /// </summary>
    /// <param name="callback"> An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is completed.</param>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters, for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginGetObservationParameters(AsyncCallback callback)
    {
      // Null state here, so AsyncState on the result is null.
      return BeginGetObservationParameters(callback, null);
    }

    /// <summary>
    /// Asynchronous version of <see cref="GetObservationParameters"/>.
    /// </summary>
    /// <param name="asyncResult">The asynchronous result returned by the BeginGetObservationParameters call.</param>
    /// <returns>An instance of IEnumerable&lt;IObservationParameter&gt;.</returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters, for example, the object lens is append on NA940, etc.
    /// </exception>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timeout.</exception>
    /// <exception cref="SsiException">Thrown when this method is signaled but the operation does not successfully complete.</exception>
    /// <exception cref="SsiObjectDisposedException">Thrown when trying to access a disposed object.</exception>
    public virtual IEnumerable<IObservationParameter> EndGetObservationParameters(IAsyncResult asyncResult)
    {
      // The result comes back as the same IEnumerable returned by GetObservationParameters. Any
      // exception thrown by that call is raised here, not at Begin.
      return AsyncHelper.EndMethod<IEnumerable<IObservationParameter>>(asyncResult);
    }

    /// <summary>
    /// Asynchronous version of <see cref="SetObservationParameters"/>.
    /// </summary>
    /// <param name="parameters">Collection of observation settings to apply.</param>
    /// <param name="callback"> An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is completed.</param>
    /// <param name="state">
    /// An user-provided object that distinguishes this particular asynchronous request from other and would be
    /// returned in the asyncResponse.AsyncState property.</param>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters, for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginSetObservationParameters(IEnumerable<IObservationParameter> parameters, AsyncCallback callback, object state)
    {
      // The parameters sequence is captured at Begin time and handed to SetObservationParameters.
      // If it is lazy, it is enumerated only when the blocking call runs.
      return AsyncHelper.BeginMethod<IEnumerable<IObservationParameter>>(SetObservationParameters, parameters, callback, state);
    }

    /// <summary>
    /// Asynchronous version of <see cref="SetObservationParameters"/>
    /// </summary>
    /// <param name="parameters">Collection of observation settings to apply.</param>
    /// <param name="callback"> An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command called is completed.</param>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters, for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginSetObservationParameters(IEnumerable<IObservationParameter> parameters, AsyncCallback callback)
    {
      // Passes a null state, so AsyncState on the result is null.
      return BeginSetObservationParameters(parameters, callback, null);
    }

    /// <summary>
    /// Asynchronous version of <see cref="SetObservationParameters"/>.
    /// </summary>
    /// <param name="asyncResult">The asynchronous result returned by the BeginSetObservationParameters call.</param>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters, for example, the object lens is append on NA940, etc.
    /// </exception>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timeout.</exception>
    /// <exception cref="SsiException">Thrown when this method is signaled but the operation does not successfully complete.</exception>
    /// <exception cref="SsiObjectDisposedException">Thrown when trying to access a disposed object.</exception>
    public virtual void EndSetObservationParameters(IAsyncResult asyncResult)
    {
      // This must be called to observe a failure from SetObservationParameters, since the method
      // returns no value.
      AsyncHelper.EndMethod(asyncResult);
    }
  }
}
