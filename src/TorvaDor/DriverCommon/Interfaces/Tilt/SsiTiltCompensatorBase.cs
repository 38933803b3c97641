namespace TorvaDor.DriverCommon.Interfaces.Tilt
{
    using System;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Tilt;

    /// <summary>
    /// Base class for SSI interface of tilt compensator.
    /// </summary>
    public abstract class SsiTiltCompensatorBase : ISsiTiltCompensator
    {
        /// <summary>
        /// When overridden in a deriving class gets a value indicating whether the tilt compensator is enabled.
        /// Compensation can only be enabled if the device is in a stable state and is as level as possible.
        /// </summary>
        public abstract bool IsCompensatorEnabled { get; }

        /// <summary>
        /// When overridden in a deriving class enables the tilt compensator.
        /// Compensation can only be enabled if the device is in a stable state and is as level as possible.
        /// </summary>
        public abstract void EnableCompensator();

        /// <summary>
        /// When overridden in a deriving class disables the tilt compensator.
        /// </summary>
        public abstract void DisableCompensator();

        /// <summary>
        /// Begins an asynchronous call to enable the compensator.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback, object state)
        {
            // EnableCompensator runs through AsyncHelper; an enable refused by the device is
            // expected to show up when EndEnableCompensator is called.
            return AsyncHelper.BeginMethod(EnableCompensator, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to enable the compensator.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginEnableCompensator(AsyncCallback callback)
        {
            // Forwards with a null state, so only the three-argument overload needs overriding.
            return BeginEnableCompensator(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to enable the compensator.
        /// </summary>
        public virtual void EndEnableCompensator(IAsyncResult asyncResult)
        {
            // Pair this only with the result of BeginEnableCompensator.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous call to disable the compensator.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback, object state)
        {
            // Runs the abstract DisableCompensator in the background.
            return AsyncHelper.BeginMethod(DisableCompensator, callback, state);
        }

        /// <summary>
        /// Begins an asynchronous call to disable the compensator.
        /// </summary>
        /// <returns>A reference to the outstanding asynchronous operation.</returns>
        public virtual IAsyncResult BeginDisableCompensator(AsyncCallback callback)
        {
            // Forwards with a null state.
            return BeginDisableCompensator(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous call to disable the compensator.
        /// </summary>
        public virtual void EndDisableCompensator(IAsyncResult asyncResult)
        {
            // Lets a failure from DisableCompensator reach the caller here.
            AsyncHelper.EndMethod(asyncResult);
        }        
        /// <summary>
        /// Gets the SSI interface type.
        /// </summary>
        public TorvaDor.InterfaceType InterfaceType
        {
            // Separate from InterfaceType.Tilt, so a driver offering both features exposes them as
            // two objects.
            get { return TorvaDor.Interfaces.InterfaceType.TiltCompensator; }
        }
    }
}
