/*
 * Abstract base for a reference circle: derived classes implement SetHorizontalAngle, and the base
 * exposes it as a Begin/End asynchronous pair through AsyncHelper while reporting the fixed
 * ReferenceCircle interface type.
 */
using System;
using TorvaDor.Interfaces.TotalStation;

namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    ///     Base class for the Reference Circle interface implementation.
    /// </summary>
    public abstract class SsiReferenceCircleBase : ISsiReferenceCircle
    {
        /// <inheritdoc />
        public abstract void SetHorizontalAngle(double horizontalAngle);

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.ReferenceCircle; }
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, Object state)
        {
            // The angle is passed to AsyncHelper together with the method, so SetHorizontalAngle
            // runs with that value; pass the returned IAsyncResult to EndSetHorizontalAngle.
            return AsyncHelper.BeginMethod(SetHorizontalAngle, horizontalAngle, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback)
        {
            return BeginSetHorizontalAngle(horizontalAngle, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetHorizontalAngle(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
