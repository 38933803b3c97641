/*
 * Defines the asynchronous Begin/End halves of the PIN and PUK calls once for every authentication
 * implementation. A subclass supplies only the three synchronous abstract methods. Each Begin
 * overload hands the matching synchronous method to AsyncHelper, and the matching End overload
 * hands the returned IAsyncResult back to AsyncHelper to finish the call. The two-argument Begin
 * overloads forward to the three-argument ones with a null state, so overriding the three-argument
 * version changes both.
 */
using System;
using TorvaDor.Interfaces.Authentication;
using TorvaDor.DriverCommon.Interfaces.Utilities;

namespace TorvaDor.DriverCommon.Interfaces.Authentication
{
    /// <summary>
    /// Base class for CIF authentication interfaces
    /// </summary>
    public abstract class SsiAuthenticationBase : ISsiAuthentication
    {
        #region ISsiAuthentication 

        /// <inheritdoc/>
        public abstract void SetAuthenticationPin(string pin);

        /// <inheritdoc/>
        public virtual IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback, object state)
        {
            // The method group SetAuthenticationPin is passed together with the pin, so the
            // abstract implementation runs with the caller's pin and not in this frame.
            return AsyncHelper.BeginMethod(SetAuthenticationPin, pin, asyncCallback, state);
        }

        /// <inheritdoc/>
        public virtual IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback)
        {
            // A null state means a callback reading AsyncState gets null.
            return BeginSetAuthenticationPin(pin, asyncCallback, null);
        }

        /// <inheritdoc/>
        public virtual void EndSetAuthenticationPin(IAsyncResult asyncResult)
        {
            // Nothing is returned, because SetAuthenticationPin is void.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc/>
        public abstract string GetAuthenticationPin();

        /// <inheritdoc/>
        public virtual IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback, object state)
        {
            // Without an argument the method group matches a parameterless BeginMethod overload,
            // unlike the pin setter above.
            return AsyncHelper.BeginMethod(GetAuthenticationPin, asyncCallback, state);
        }

        /// <inheritdoc/>
        public virtual IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback)
        {
            return BeginGetAuthenticationPin(asyncCallback, null);
        }

        /// <inheritdoc/>
        public virtual string EndGetAuthenticationPin(IAsyncResult asyncResult)
        {
            // The string result comes from EndMethod<string>, given the handle returned by
            // BeginGetAuthenticationPin.
            return AsyncHelper.EndMethod<string>(asyncResult);
        }

        /// <inheritdoc/>
        public abstract string GetAuthenticationPuk();

        /// <inheritdoc/>
        public virtual IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod(GetAuthenticationPuk, asyncCallback, state);
        }

        /// <inheritdoc/>
        public virtual IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback)
        {
            return BeginGetAuthenticationPuk(asyncCallback, null);
        }

        /// <inheritdoc/>
        public virtual string EndGetAuthenticationPuk(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<string>(asyncResult);
        }

        #endregion

        #region ISsiInterface

        /// <inheritdoc />
        public TorvaDor.InterfaceType InterfaceType
        {
            // The value is constant and does not depend on instance state.
            get { return TorvaDor.Interfaces.InterfaceType.Authentication; }
        }

        #endregion
    }
}
