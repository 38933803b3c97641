using System;
using TorvaDor.Interfaces.OptionCode;

namespace TorvaDor.DriverCommon.Interfaces.OptionCode
{
  /// <summary>Base class for option code interfaces. </summary>
  public abstract class SsiOptionCodeBase : ISsiOptionCode
  {
    /// <summary>
    /// Install an option code.
    /// </summary>
    /// <param name="code">The option code to install.</param>
    public abstract void InstallOptionCode(string code);

    /// <summary>
    /// Asynchronous version of <see cref="InstallOptionCode"/>.
    /// </summary>
    /// <param name="code">The option code to install.</param>
    /// <param name="asyncCallback"> An AsyncCallback delegate that references a method to be called when the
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
    public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state)
    {
      // Uses the single-argument BeginMethod overload. The code string is captured at Begin time
      // and passed unchanged to the abstract InstallOptionCode.
      return AsyncHelper.BeginMethod<string>(InstallOptionCode, code, asyncCallback, state);
    }

    /// <summary>
    /// Asynchronous version of <see cref="InstallOptionCode"/>.
    /// </summary>
    /// <param name="code">The option code to install.</param>
    /// <param name="asyncCallback"> An AsyncCallback delegate that references a method to be called when the
    /// asynchronous command is completed.</param>
    /// <returns>
    /// An System.IAsyncResult instance that represents the asynchronous call.
    /// </returns>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when failed to start the command due to invalid parameters, for example, invalid file path,
    /// not enough disk space, etc.
    /// </exception>
    public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback)
    {
      // Null state here means AsyncState on the result is null.
      return BeginInstallOptionCode(code, asyncCallback, null);
    }

    /// <summary>
    /// Asynchronous version of <see cref="InstallOptionCode"/>
    /// </summary>
    /// <param name="asyncResult">The asynchronous result returned by the BeginInstallOptionCode call.</param>
    /// <exception cref="SsiCommandFailedException">
    /// Thrown when the command failed due to invalid parameters, for example, the object lens is append on NA940, etc.
    /// </exception>
    /// <exception cref="SsiCommandTimedOutException">Thrown when the command timeout.</exception>
    /// <exception cref="SsiException">Thrown when this method is signaled but the operation does not successfully complete.</exception>
    /// <exception cref="SsiObjectDisposedException">Thrown when trying to access a disposed object.</exception>
    public virtual void EndInstallOptionCode(IAsyncResult asyncResult)
    {
      // There is no return value, so the non-generic EndMethod is used. It still has to be called
      // to observe any failure from InstallOptionCode.
      AsyncHelper.EndMethod(asyncResult);
    }

    /// <summary>
    /// Gets the kind of interface it is.
    /// </summary>
    /// <value><see cref="InterfaceType.OptionCode"/></value>
    public InterfaceType InterfaceType
    {
      // A fixed value, so a derived driver cannot report a different interface kind.
      get { return InterfaceType.OptionCode; }
    }
  }
}
