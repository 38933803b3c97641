/*
 * Lets drivers set and read a horizontal angle offset both synchronously and asynchronously.
 * Derived drivers implement SetHorizontalAngleOffset and GetHorizontalAngleOffset, and this class
 * wraps each of them into a Begin/End pair through AsyncHelper. The type argument double plays a
 * different role in the two Begin calls. For the setter it is the argument type, and for the
 * getter it is the result type. No range or unit handling happens here; the offset reaches the
 * derived implementation exactly as given.
 */
namespace TorvaDor.DriverCommon.Interfaces.TotalStation
{
    using System;
    using TorvaDor.Interfaces.TotalStation;

    public abstract class SsiHorizontalAngleAdjustmentBase 
        : ISsiHorizontalAngleAdjustment
    {
        #region ISsiHorizontalAngleAdjustment Members

        public virtual IAsyncResult BeginSetHorizontalAngleOffset(
            double horizontalAngleOffset, AsyncCallback callback, object state)
        {
            // The offset travels with the delegate so it is available when
            // SetHorizontalAngleOffset runs; since there is no result, the non-generic EndMethod
            // finishes it.
            return AsyncHelper.BeginMethod<double>
                (SetHorizontalAngleOffset, horizontalAngleOffset, callback, state);
        }

        /// <summary>
        /// Forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(
            double horizontalAngleOffset, AsyncCallback callback)
        {
            return BeginSetHorizontalAngleOffset(horizontalAngleOffset, callback, null);
        }

        public virtual void EndSetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public abstract void SetHorizontalAngleOffset(double horizontalAngleOffset);
        
        public virtual IAsyncResult BeginGetHorizontalAngleOffset(
            AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(GetHorizontalAngleOffset, callback, state);
        }

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback)
        {
            return BeginGetHorizontalAngleOffset(callback, null);
        }

        /// <summary>
        /// Expects the IAsyncResult from BeginGetHorizontalAngleOffset; the generic EndMethod
        /// returns the double produced by GetHorizontalAngleOffset.
        /// </summary>
        public virtual double EndGetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }

        public abstract double GetHorizontalAngleOffset();

        #endregion

        #region ISsiInterface Members

        /// <summary>
        /// Not virtual, so every derived class reports the horizontal angle adjustment type.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.HorizontalAngleAdjustment;
            }
        }

        #endregion
    }
}
