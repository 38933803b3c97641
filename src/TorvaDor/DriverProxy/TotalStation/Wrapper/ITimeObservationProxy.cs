/*
 * Wraps a native time observation as a subclass of the observation proxy, reading a UTC time value
 * and a tick count from native code. The constructor gives the base class the pointer converted to
 * the base type and keeps the original pointer for itself. Dispose deletes through its own pointer
 * before the base class disposes.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CalibrationBridge;

    public class ITimeObservationProxy : ITSObservationProxy
    {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base class keeps the upcast pointer and this class keeps the original one; the two
        /// need not be equal, so each class calls native code with its own pointer.
        /// </summary>
        internal ITimeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.run_SWIG_ITimeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ITimeObservationProxy obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~ITimeObservationProxy()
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
                        // Cleared before base.Dispose runs, so the inherited flag is already false
                        // when the base class reads it.
                        this.swigCMemOwn = false;

                        NativeBindings.run_SWIG_ITimeObservationProxy_delete(this.swigCPtr);
                    }
                    
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // Runs inside the same lock, after this class has zeroed its own pointer.
                base.Dispose();
            }
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is ITimeObservationProxy)
                equal = (((ITimeObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual double getTimeUtc()
        {
            // If native code stored an exception during the call, it is thrown below and the
            // returned value is discarded.
            double ret = NativeBindings.run_SWIG_ITimeObservationProxy_getTimeUtc(this.swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual long getTickCount()
        {
            // Uses the same pattern as getTimeUtc: read the value, then throw any pending native
            // exception.
            long ret = NativeBindings.run_SWIG_ITimeObservationProxy_getTickCount(this.swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }
    }
}
