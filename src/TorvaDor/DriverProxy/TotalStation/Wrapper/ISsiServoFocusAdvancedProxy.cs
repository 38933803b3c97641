/*
 * Wraps a native advanced servo-focus interface: two kinds of listener registration, a focus state
 * query, parameter discovery, and parameters that are created, written and read back. Callers
 * obtain it from getSsiServoFocusAdvanced and usually call createParameter for a supported type,
 * fill in the parameter, and pass it to setParameter. getParameter reads the current value back.
 * Every native call is followed by a check of the shared pending-exception state, which rethrows a
 * recorded native failure.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiServoFocusAdvancedProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base class receives the upcast pointer, while this class keeps the handle for the
        /// servo-focus native calls.
        /// </summary>
        internal ISsiServoFocusAdvancedProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetServoFocusAdvancedHandle(ISsiServoFocusAdvancedProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiServoFocusAdvancedProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    // The flag is only true for owning wrappers. Wrappers made by
                    // getSsiServoFocusAdvanced pass false, so their disposal only clears the
                    // handle.
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiServoFocusAdvancedProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiServoFocusAdvancedProxy) {
                // Equality depends only on the native address. Separate wrappers over one native
                // object are equal, and disposed ones with zero handles are also equal.
                equalsReturnValue = (((ISsiServoFocusAdvancedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void addServoFocusStateChangedListener(IServoFocusStateChangedListenerProxy listener) {
            // Only the listener's handle goes to native code, so the managed listener must stay
            // reachable for as long as it is registered.
            NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_addServoFocusStateChangedListener(swigCPtr, IServoFocusStateChangedListenerProxy.toHandleRef(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual void removeServoFocusStateChangedListener(IServoFocusStateChangedListenerProxy listener) {
            // Removal is matched by handle, so pass the same listener object that was added.
            NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusStateChangedListener(swigCPtr, IServoFocusStateChangedListenerProxy.toHandleRef(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual void addServoFocusChangedListener(IServoFocusChangedListenerProxy listener) {
            // This is a separate listener list from the state-change listeners above, and each
            // kind needs its own remove call.
            NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_addServoFocusChangedListener(swigCPtr, IServoFocusChangedListenerProxy.toHandleRef(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual void removeServoFocusChangedListener(IServoFocusChangedListenerProxy listener) {
            NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_removeServoFocusChangedListener(swigCPtr, IServoFocusChangedListenerProxy.toHandleRef(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual ServoFocusStateProxy getServoFocusState() {
            int ret = NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_getServoFocusState(swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            // Casting an int to an enum does not validate it, so an undeclared native state code
            // passes through unchanged.
            return (ServoFocusStateProxy)ret;
        }

        public virtual ServoFocusParameterTypeVector listSupportedParameterTypes() {
            // The vector wrapper owns (true) the native list, so disposing it frees that list.
            ServoFocusParameterTypeVector ret = new ServoFocusParameterTypeVector(NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_listSupportedParameterTypes(swigCPtr), true);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual bool isParameterSupported(ServoFocusParameterTypeProxy servoFocusParameterType) {
            // The enum is passed as its int value.
            bool ret = NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_isParameterSupported(swigCPtr, (int)servoFocusParameterType);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual IServoFocusAdvancedParameterProxy createParameter(ServoFocusParameterTypeProxy servoFocusParameterType) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_createParameter(swigCPtr, (int)servoFocusParameterType);
            // Like search createParameter, this wrapper owns the new native parameter (true), so
            // disposing it frees the native parameter.
            IServoFocusAdvancedParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IServoFocusAdvancedParameterProxy(cPtr, true);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual void setParameter(IServoFocusAdvancedParameterProxy servoFocusAdvancedParameter) {
            // The native side receives only the parameter's handle, so the caller keeps the
            // parameter wrapper and disposes it afterwards.
            NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_setParameter(swigCPtr, IServoFocusAdvancedParameterProxy.getCPtr(servoFocusAdvancedParameter));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual IServoFocusAdvancedParameterProxy getParameter(ServoFocusParameterTypeProxy servoFocusParameterType) {
            // The result is non-owning (false), so disposing it leaves the native parameter alone.
            // This differs from createParameter, whose result owns and frees its native object.
            IServoFocusAdvancedParameterProxy ret = new IServoFocusAdvancedParameterProxy(NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_getParameter(swigCPtr, (int)servoFocusParameterType), false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public static ISsiServoFocusAdvancedProxy getSsiServoFocusAdvanced(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiServoFocusAdvancedProxy_getSsiServoFocusAdvanced(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper is non-owning, and a zero pointer from the native query yields null.
            ISsiServoFocusAdvancedProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiServoFocusAdvancedProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
