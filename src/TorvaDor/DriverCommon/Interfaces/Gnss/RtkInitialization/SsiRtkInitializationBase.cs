using System;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.RtkInitialization;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.RtkInitialization
{
    /// <summary>
    /// The SsiRtkInitializationBase class.
    /// </summary>
    public abstract class SsiRtkInitializationBase : ISsiRtkInitialization
    {
        #region Public Functions

        /// <summary>
        /// Resets the parameters used in previous sessions.
        /// </summary>
        public abstract void Reset();

        #region Reset

        /// <summary>
        /// Begins the reset.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>IAsyncResult.</returns>
        public virtual IAsyncResult BeginReset(AsyncCallback callback, object state)
        {
            // Runs the synchronous Reset through AsyncHelper, so overriding Reset also changes the
            // asynchronous path.
            return AsyncHelper.BeginMethod(Reset, callback, state);
        }

        /// <summary>
        /// Begins the reset.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>IAsyncResult.</returns>
        public virtual IAsyncResult BeginReset(AsyncCallback callback)
        {
            // Passes a null state object; callers that need to pass state should use the
            // two-argument overload.
            return BeginReset(callback, null);
        }

        /// <summary>
        /// Ends the reset.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndReset(IAsyncResult asyncResult)
        {
            // Must be called with the result from BeginReset to complete the operation.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
        #endregion

        #region ISsiInterface

        /// <summary>
        /// Gets the type of the ssi interface.
        /// </summary>
        /// <value>The type of the interface.</value>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeGnss.RtkInitialization; }
        }

        #endregion
    }
}
