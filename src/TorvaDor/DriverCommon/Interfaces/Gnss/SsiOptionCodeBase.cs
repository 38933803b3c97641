namespace TorvaDor.DriverCommon.Interfaces.Gnss
{
    using System;
    using TorvaDor.Core;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss;
    using TorvaDor.Interfaces.OptionCode;

    /// <summary>Provided to customers for entering option codes.</summary>
    public abstract class SsiOptionCodeBase : ISsiOptionCode, ISsiInterface
    {
        /// <summary>Install additional software license</summary>
        /// <param name="code">The option code</param>
        /// <example>
        /// <code>
        /// receiver.OptionCode.InstallOptionCode("XYZABCD");
        /// </code>
        /// </example>
        public abstract void InstallOptionCode(string code);

        /// <summary>
        /// Begins an asynchronous operation to install additional software license.
        /// </summary>
        /// <param name="code">The option code</param>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <param name="state">A user-provided object that distinguishes this particular asynchronous request from other requests</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state)
        {
            // The code string is passed through unchanged; validating it is left to the
            // InstallOptionCode override.
            return AsyncHelper.BeginMethod(this.InstallOptionCode, code, asyncCallback, state);
        }

        /// <summary>
        /// Begins an asynchronous operation to install additional software license.
        /// </summary>
        /// <param name="code">The option code</param>
        /// <param name="asyncCallback">The method to be called when the asynchronous start operation is completed</param>
        /// <returns>An IAsyncResult that references the asynchronous operation</returns>
        public virtual IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback)
        {
            // A null state is passed, so AsyncState on the returned result is null.
            return this.BeginInstallOptionCode(code, asyncCallback, null);
        }

        /// <summary>
        /// Retrieves the result of an asynchronous operation to install additional software license.
        /// This method should be called once, for every call to BeginInstallOptionCode is made by the user.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <seealso cref="BeginInstallOptionCode(string, AsyncCallback, object)" />
        public virtual void EndInstallOptionCode(IAsyncResult asyncResult)
        {
            // Completes the install operation; no value is returned.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets this interface's type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            get
            {
                // Fixed identifier that distinguishes this interface from the other receiver
                // interfaces.
                return InterfaceTypeGnss.OptionCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the SsiOptionCodeBase class.
        /// </summary>
        protected SsiOptionCodeBase()
        {
        }
    }
}
