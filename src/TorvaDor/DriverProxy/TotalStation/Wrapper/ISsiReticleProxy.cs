/*
 * Wraps a native reticle interface pointer so managed code can read and set reticle brightness.
 * Callers get an instance from getSsiReticle, which queries a base interface proxy. Each instance
 * method then calls a native entry point with the stored handle and rethrows whatever the shared
 * pending-exception state recorded during that call.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiReticleProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The upcast pointer goes to the base constructor and the original handle is kept here, so
        /// each level holds its own pointer. HandleRef keeps this wrapper alive for the length of
        /// each native call.
        /// </summary>
        internal ISsiReticleProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiReticleProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetReticleHandle(ISsiReticleProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiReticleProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                // The ownership flag is cleared before the native delete and the handle is zeroed
                // afterwards, so a second Dispose skips the delete. SuppressFinalize stops the
                // finalizer from repeating the work.
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiReticleProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiReticleProxy) {
                equalsReturnValue = (((ISsiReticleProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            // Only the low 32 bits are kept in an unchecked context. For example, handle
            // 0x100000010 hashes to 16. Equal handles always give equal hashes, which keeps this
            // consistent with Equals.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual int getReticleBrightness() {
            int ret = NativeBindings.CSharp_ISsiReticleProxy_getReticleBrightness(swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual void setReticleBrightness(int brightness) {
            NativeBindings.CSharp_ISsiReticleProxy_setReticleBrightness(swigCPtr, brightness);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public static ISsiReticleProxy getSsiReticle(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiReticleProxy_getSsiReticle(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper does not own the native object (false), so disposing it never deletes
            // the reticle. A zero pointer yields null instead of a wrapper.
            ISsiReticleProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiReticleProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
