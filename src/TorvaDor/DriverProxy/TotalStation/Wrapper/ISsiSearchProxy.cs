/*
 * Wraps a native target-search interface: state listeners, a search state query, parameter
 * discovery and creation, target checks, and starting or cancelling a search. Callers get the
 * wrapper from getSsiSearch and can check isParameterSupported or listSupportedParameterTypes
 * before calling createParameter. The resulting parameter object is then passed to search. Every
 * native call is followed by a check of the shared pending-exception state, which turns a native
 * failure into a managed throw after the call returns.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiSearchProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base proxy receives the upcast pointer, while the original handle stays here for the
        /// search-specific native calls.
        /// </summary>
        internal ISsiSearchProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiSearchProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetSearchHandle(ISsiSearchProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiSearchProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                // A zero handle means the wrapper was already disposed, so a repeat call only
                // suppresses finalization and calls the base Dispose.
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiSearchProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiSearchProxy) {
                // Disposed wrappers all hold a zero handle, so any two disposed search wrappers
                // compare equal.
                equalsReturnValue = (((ISsiSearchProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
            // Only the listener's native handle crosses over. The managed listener object has to
            // stay reachable while the native side holds the registration.
            NativeBindings.CSharp_ISsiSearchProxy_addSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
            // Pass the same listener object that was added, because the native side receives only
            // its handle.
            NativeBindings.CSharp_ISsiSearchProxy_removeSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPtr(listener));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual SearchStateProxy getSearchState() {
            int ret = NativeBindings.CSharp_ISsiSearchProxy_getSearchState(swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            // Casting an int to an enum does not validate it, so a state code the enum does not
            // declare comes through as an unnamed value instead of throwing.
            return (SearchStateProxy)ret;
        }

        public virtual SearchParameterTypeVector listSupportedParameterTypes() {
            // The vector wrapper owns (true) the native list returned, so disposing the vector
            // frees that list.
            SearchParameterTypeVector ret = new SearchParameterTypeVector(NativeBindings.CSharp_ISsiSearchProxy_listSupportedParameterTypes(swigCPtr), true);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual bool isParameterSupported(SearchParameterTypeProxy searchParameterType) {
            // The enum is sent as its underlying int, so the native side sees the numeric value of
            // the parameter type.
            bool ret = NativeBindings.CSharp_ISsiSearchProxy_isParameterSupported(swigCPtr, (int)searchParameterType);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual ISearchParameterProxy createParameter(SearchParameterTypeProxy searchParameterType) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiSearchProxy_createParameter(swigCPtr, (int)searchParameterType);
            // This wrapper owns the new native parameter (true), and disposing it frees that
            // parameter. A zero pointer, as for an unsupported type, comes back as null.
            ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, true);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual bool isTargetSupported(ITargetProxy target) {
            bool ret = NativeBindings.CSharp_ISsiSearchProxy_isTargetSupported(swigCPtr, ITargetProxy.GetCPtr(target));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

        public virtual void search(ISearchParameterProxy searchParameter) {
            // The parameter is passed by handle only. A null parameter sends a zero pointer
            // because the handle helper returns an empty HandleRef for null.
            NativeBindings.CSharp_ISsiSearchProxy_search(swigCPtr, ISearchParameterProxy.GetHandle(searchParameter));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public virtual void cancelSearch() {
            // Any native failure while cancelling surfaces as an exception from the
            // pending-exception check below.
            NativeBindings.CSharp_ISsiSearchProxy_cancelSearch(swigCPtr);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        public static ISsiSearchProxy getSsiSearch(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiSearchProxy_getSsiSearch(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper is non-owning, so disposing it leaves the native search interface alive.
            ISsiSearchProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSearchProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
