/*
 * Wraps a native service-information interface that returns information objects selected by a type
 * enum. Callers get an instance from getSsiServiceInfo, which queries a base interface proxy and
 * returns null when the native side has no such interface. The information objects from getInfo,
 * like this wrapper, are non-owning views of native memory.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiServiceInfoProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The upcast pointer serves the base class and the raw handle serves this class's own
        /// native calls.
        /// </summary>
        internal ISsiServiceInfoProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiServiceInfoProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetServiceInfoHandle(ISsiServiceInfoProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiServiceInfoProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    // The ownership flag is cleared first, so a repeated Dispose cannot reach the
                    // native delete a second time.
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiServiceInfoProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiServiceInfoProxy) {
                equalsReturnValue = (((ISsiServiceInfoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            // The address is truncated to its low 32 bits in an unchecked context. For example,
            // handle 0x7F0000000A hashes to 10.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual IServiceInfoProxy getInfo(ServiceInfoTypeProxy serviceInfoType) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiServiceInfoProxy_getInfo(swigCPtr, (int)serviceInfoType);
            // The returned info wrapper is non-owning (false), so disposing it does not free the
            // native info object. A zero pointer yields null.
            IServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IServiceInfoProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public static ISsiServiceInfoProxy getSsiServiceInfo(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiServiceInfoProxy_getSsiServiceInfo(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper is non-owning, and any recorded native exception is thrown instead of
            // returning it.
            ISsiServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiServiceInfoProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
