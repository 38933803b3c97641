using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.TotalStation.TargetAiming;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Basic base class for target aiming interface implementations.
    /// Provides some extra logic which can be easily derived from the specification.
    /// The target aiming parameter intstances can be created via
    /// <see cref="CreateParameter"/> method without depending on a particular target aiming parameter type.
    /// </summary>
    /// <seealso cref="ISsiTargetAiming" />
    public abstract class SsiTargetAimingBase : ISsiTargetAiming
    {
        #region Methods

        /// <summary>
        ///     Enumerates all supported target aiming parameter types.
        /// </summary>
        /// <returns>
        ///     <see cref="TargetAimingParameterType" /> enumeration containing the supported target aiming parameter types.
        /// </returns>
        public abstract IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

        /// <summary>
        ///     Tests if a target aiming parameter type is supported by the implementation.
        /// </summary>
        /// <param name="type">
        ///     Target aiming parameter type to test.
        /// </param>
        /// <returns>
        ///     True if the specified target aiming parameter type is supported, false otherwise.
        /// </returns>
        public virtual bool IsSupported(TargetAimingParameterType type)
        {
            // Asks the abstract list afresh on every call, so the answer follows whatever the
            // implementation reports at that moment.
            return ListSupportedParameterTypes().Contains(type);
        }

        /// <summary>
        ///     Begin an asynchronous operation to write target aiming parameter.
        /// </summary>
        /// <param name="parameter">
        ///     Target aiming parameter to set.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous write operation is completed.
        /// </param>
        /// <param name="state">
        ///     A user-provided object that distinguishes a particular asynchronous set target aiming parameter call.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous write, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state)
        {
            // Uses the virtual SetTargetAimingParameter, so a subclass override is what runs on
            // the asynchronous path.
            return AsyncHelper.BeginMethod(SetTargetAimingParameter, parameter, callback, state);
        }

        /// <summary>
        ///     Begin an asynchronous operation to write target aiming parameter.
        /// </summary>
        /// <param name="parameter">
        ///     Target aiming parameter to set.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous write operation is completed.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous write, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback)
        {
            // A null state is passed on, so AsyncState is null for callers of this overload.
            return BeginSetTargetAimingParameter(parameter, callback, null);
        }

        /// <summary>
        ///     Ends a pending asynchronous set target aiming parameters operation.
        /// </summary>
        /// <param name="asyncResult">
        ///     The reference to the pending asynchronous request to finish.
        ///     This is the same instance returned from the async call.
        /// </param>
        public virtual void EndSetTargetAimingParameter(IAsyncResult asyncResult)
        {
            // Call this so that an exception from the set operation is observed.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        ///     Begin an asynchronous operation to read target aiming parameter.
        /// </summary>
        /// <param name="parameter">
        ///     The type of target aiming parameter to read.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <param name="state">
        ///     A user-provided object that distinguishes a particular asynchronous get target aiming parameters call.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state)
        {
            // The generic arguments are given explicitly so that the helper overload taking one
            // argument and returning a result is picked for the parameter type.
            return AsyncHelper.BeginMethod<TargetAimingParameterType, ITargetAimingParameter>(GetTargetAimingParameter, parameter, callback, state);
        }

        /// <summary>
        ///     Begin an asynchronous operation to read target aiming parameter.
        /// </summary>
        /// <param name="parameter">
        ///     The type of target aiming parameter to read.
        /// </param>
        /// <param name="callback">
        ///     The method to be called when the asynchronous read operation is completed.
        /// </param>
        /// <returns>
        ///     An <see cref="IAsyncResult" /> that represents the asynchronous read, which could still be pending.
        /// </returns>
        public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback)
        {
            // Same as the three-argument form with no state object.
            return BeginGetTargetAimingParameter(parameter, callback, null);
        }

        /// <summary>
        ///     Ends a pending asynchronous get target aiming parameters operation and returns the target aiming parameter.
        /// </summary>
        /// <param name="asyncResult">
        ///     The reference to the pending asynchronous request to finish.
        ///     This is the same instance returned from the async call.
        /// </param>
        /// <returns>
        ///     Returns the actual target aiming parameter with type defined in <see cref="BeginGetTargetAimingParameter(TargetAimingParameterType,AsyncCallback,object)"/>.
        /// </returns>
        public virtual ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult)
        {
            // The parameter returned here has the type requested in BeginGetTargetAimingParameter;
            // exceptions from GetTargetAimingParameter are expected to surface here.
            return AsyncHelper.EndMethod<ITargetAimingParameter>(asyncResult);
        }

        /// <summary>
        ///     Gets the current target aiming parameters.
        /// </summary>
        /// <param name="parameter">
        ///     The target aiming parameter type to get.
        /// </param>
        /// <returns>
        ///     Returns the requested target aiming parameter instance if supported.
        /// </returns>
        public abstract ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);

        /// <summary>
        ///     Creates the target aiming parameter instance for which the required parameters should be set first before setting.
        /// </summary>
        /// <param name="parameterType">
        ///     The target aiming parameter type to create.
        /// </param>
        /// <returns>
        ///     Returns new target aiming parameter instance which can be used in <see cref="SetTargetAimingParameter"/>.
        /// </returns>
        public abstract ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

        /// <summary>
        ///     Sets a target aiming parameter.
        /// </summary>
        /// <param name="parameter">
        ///     Target aiming parameter instance, obtaned through <see cref="CreateParameter"/> or <see cref="GetTargetAimingParameter"/> and then changed.
        /// </param>
        public abstract void SetTargetAimingParameter(ITargetAimingParameter parameter);

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the generalized interface type.
        /// </summary>
        /// <value>
        ///     Interface type.
        /// </value>
        public InterfaceType InterfaceType => TorvaDor.Interfaces.TotalStation.InterfaceTypeTotalStation.TargetAiming;

        #endregion
    }
}
