/*
 * Wraps a native servo-focus interface whose one operation sets the focus distance from a slope
 * distance. Callers get it from getSsiServoFocus, which queries a base interface proxy and returns
 * null when that interface is absent. The call is followed by a check of the shared
 * pending-exception state, which rethrows a native failure.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiServoFocusProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base proxy gets the upcast pointer, and this class keeps the original handle for its
        /// own call.
        /// </summary>
        internal ISsiServoFocusProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiServoFocusProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetServoFocusHandle(ISsiServoFocusProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiServoFocusProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    // Clearing the flag before the delete makes a second Dispose skip the native
                    // free.
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiServoFocusProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiServoFocusProxy) {
                equalsReturnValue = (((ISsiServoFocusProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            // Truncated to 32 bits in an unchecked context, so equal handles always hash alike.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void SetFocusDistance(double slopeDistance) {
            // The distance is passed straight through as a double, and no range check happens on
            // the managed side.
            NativeBindings.CSharp_ISsiServoFocusProxy_SetFocusDistance(swigCPtr, slopeDistance);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public static ISsiServoFocusProxy getSsiServoFocus(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiServoFocusProxy_getSsiServoFocus(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper is non-owning, so disposing it never deletes the native servo-focus
            // object.
            ISsiServoFocusProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiServoFocusProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
