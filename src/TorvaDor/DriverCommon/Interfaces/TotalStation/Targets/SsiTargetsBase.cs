using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Basic base class for targets interface implementations.
    /// Provides some extra logic which can be easily derived from the specification.
    /// The target intstances can be created via <see cref="CreateTarget"/> method without depending on a particular target type.
    /// </summary>
    /// <seealso cref="ISsiTargets" />
    public abstract class SsiTargetsBase : ISsiTargets
    {
        #region Events

        /// <summary>
        ///     Occurs when target changed.
        /// </summary>
        public virtual event EventHandler<TargetChangedEventArgs> TargetChanged;

        #endregion

        #region Methods

        /// <summary>
        ///     Enumerates all supported target types.
        /// </summary>
        /// <returns>
        ///     <see cref="TargetType" /> enumeration containing the supported target types.
        /// </returns>
        public abstract IEnumerable<TargetType> ListSupportedTargetTypes();

        /// <summary>
        ///     Tests if a target type is supported by the implementation.
        /// </summary>
        /// <param name="type">
        ///     Target type to test.
        /// </param>
        /// <returns>
        ///     True if the specified target type is supported, false otherwise.
        /// </returns>
        public virtual bool IsSupported(TargetType type)
        {
            // Calls the abstract ListSupportedTargetTypes on every check, so an override that
            // builds its list each time pays that cost on every call.
            return ListSupportedTargetTypes().Contains(type);
        }

        /// <summary>
        ///     Begin an asynchronous operation to get target.
        /// </summary>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <param name="state">
        ///     A user-provided object that distinguishes a particular asynchronous get target operation.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback, object state)
        {
            // GetTarget is passed as a delegate, so an override of GetTarget in a subclass is what
            // runs asynchronously.
            return AsyncHelper.BeginMethod<ITarget>(GetTarget, callback, state);
        }

        /// <summary>
        ///     Begin an asynchronous operation to get target.
        /// </summary>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback)
        {
            // A null state is passed on, so IAsyncResult.AsyncState is null for this overload.
            return BeginGetTarget(callback, null);
        }

        /// <summary>
        ///     Ends a pending asynchronous get target operation.
        /// </summary>
        /// <param name="asyncResult">
        ///     The reference to the pending asynchronous request to finish.
        ///     This is the same instance returned from the async call.
        /// </param>
        /// <returns>
        ///     Returns valid and successfully acquired target.
        /// </returns>
        public virtual ITarget EndGetTarget(IAsyncResult asyncResult)
        {
            // The result is taken from the async result returned by BeginGetTarget; exceptions
            // thrown by GetTarget are expected to surface here rather than in the Begin call.
            return AsyncHelper.EndMethod<ITarget>(asyncResult);
        }

        /// <summary>
        ///     Begin an asynchronous operation to set target.
        /// </summary>
        /// <param name="target">
        ///     The target to be set.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <param name="state">
        ///     A user-provided object that distinguishes a particular asynchronous set target operation.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state)
        {
            // SetTarget and the target are handed to the helper together, so the target reaches
            // the abstract SetTarget unchanged.
            return AsyncHelper.BeginMethod(SetTarget, target, callback, state);
        }

        /// <summary>
        ///     Begin an asynchronous operation to set target.
        /// </summary>
        /// <param name="target">
        ///     The target to be set.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback)
        {
            // A null state is passed on, as in the two-argument BeginGetTarget.
            return BeginSetTarget(target, callback, null);
        }

        /// <summary>
        ///     Ends a pending asynchronous set target operation.
        /// </summary>
        /// <param name="asyncResult">
        ///     The reference to the pending asynchronous request to finish.
        ///     This is the same instance returned from the async call.
        /// </param>
        public virtual void EndSetTarget(IAsyncResult asyncResult)
        {
            // Call this even though nothing is returned, so that a failure in SetTarget is
            // observed.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///     Gets the current target properties.
        /// </summary>
        /// <returns>
        ///     Returns the actual target.
        /// </returns>
        public abstract ITarget GetTarget();

        /// <summary>
        ///     Creates the target instance for which the required parameters can be set before setting the target itself.
        /// </summary>
        /// <param name="targetType">
        ///     The target type to create.
        /// </param>
        /// <returns>
        ///     Returns new target instance which then can be used in <see cref="SetTarget"/>.
        /// </returns>
        public abstract ITarget CreateTarget(TargetType targetType);

        /// <summary>
        ///     Sets the target which defines e.g. prism type, ID, constants etc.
        /// </summary>
        /// <param name="target">
        /// Target instance, obtained with <see cref="CreateTarget"/> or <see cref="GetTarget"/> method and then changed.
        /// </param>
        public abstract void SetTarget(ITarget target);

        /// <summary>
        ///     Raises the TargetChanged event.
        /// </summary>
        /// <param name="newTarget">
        ///     The new set target.
        /// </param>
        protected virtual void OnTargetChanged(ITarget newTarget)
        {
            // The event args are built even when no handler is attached.
            var targetChangedEventArgs = new TargetChangedEventArgs(newTarget);
            // The null-conditional call copies the delegate once, so a handler removed on another
            // thread between the check and the call does not cause a NullReferenceException.
            TargetChanged?.Invoke(this, targetChangedEventArgs);
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the generalized interface type.
        /// </summary>
        /// <value>
        ///     Interface type.
        /// </value>
        public InterfaceType InterfaceType => TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.Target;

        #endregion
    }
}
