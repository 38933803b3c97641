/*
 * Wraps a native tracker collimation error as a collimation error proxy. Instances come from the
 * internal constructor or from getTrackerCollimationError, which passes a general instrument
 * error's native pointer to native code and wraps any non-zero result without taking ownership.
 * When a wrapper owns its native object, Dispose deletes it through this class's pointer and then
 * runs the base Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CalibrationBridge;

    public class ITrackerCollimationErrorProxy : ICollimationErrorProxy
    {
        private HandleRef swigCPtr;

        internal ITrackerCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.run_SWIG_ITrackerCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ITrackerCollimationErrorProxy obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~ITrackerCollimationErrorProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                if(this.swigCPtr.Handle != IntPtr.Zero) 
                {
                    if(this.swigCMemOwn) 
                    {
                        // Cleared before base.Dispose runs, so the base class sees ownership
                        // already given up.
                        this.swigCMemOwn = false;

                        NativeBindings.run_SWIG_ITrackerCollimationErrorProxy_delete(this.swigCPtr);
                    }
                    
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is ITrackerCollimationErrorProxy)
                equal = (((ITrackerCollimationErrorProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// A null iObj goes to native code as a zero pointer. A zero result gives null. A non-zero
        /// result is wrapped with ownership false, so this class's Dispose only clears the
        /// wrapper's pointer.
        /// </summary>
        public static ITrackerCollimationErrorProxy getTrackerCollimationError(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy iObj)
        {
            IntPtr cPtr = NativeBindings.run_SWIG_ITrackerCollimationErrorProxy_getTrackerCollimationError(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy.getCPtr(iObj));
            ITrackerCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ITrackerCollimationErrorProxy(cPtr, false);
            // The check runs after wrapping, so on a native exception the new wrapper is dropped
            // and the exception is thrown instead.
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }
    }
}
