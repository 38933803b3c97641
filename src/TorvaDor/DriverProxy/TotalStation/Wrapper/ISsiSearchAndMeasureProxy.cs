/*
 * Wraps the native search-and-measure interface as a subclass of the measurement proxy, so it
 * inherits the measurement methods and adds only lifetime and lookup code. getSearchAndMeasure
 * turns a base interface proxy into this type, or returns null when the native query yields no
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    public class ISsiSearchAndMeasureProxy : ISsiMeasurementProxy {
        private HandleRef swigCPtr;

        /// <summary>
        /// The base measurement proxy receives the upcast pointer, while this class keeps the
        /// unconverted handle for its own native calls.
        /// </summary>
        internal ISsiSearchAndMeasureProxy(IntPtr handle, bool nativeOwn) : base(NativeBindings.CSharp_ISsiSearchAndMeasureProxy_SWIGUpcast(handle), nativeOwn) {
            this.swigCPtr = new HandleRef(this, handle);
        }

        internal static HandleRef GetSearchAndMeasureHandle(ISsiSearchAndMeasureProxy obj) {
            if(obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        ~ISsiSearchAndMeasureProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(this.swigCPtr.Handle != IntPtr.Zero) {
                    // This flag is inherited, and it is false for wrappers made by
                    // getSsiSearchAndMeasure, so their Dispose only zeroes the handle.
                    if(this.swigCMemOwn) {
                        this.swigCMemOwn = false;
                        NativeBindings.CSharp_delete_ISsiSearchAndMeasureProxy(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equalsReturnValue = false;
            if(obj is ISsiSearchAndMeasureProxy) {
                // The comparison uses native addresses, not object identity. Two separate wrappers
                // over one native object are equal, while a plain measurement proxy over the same
                // address fails the type test.
                equalsReturnValue = (((ISsiSearchAndMeasureProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
            }
            return equalsReturnValue;
        }

        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public static ISsiSearchAndMeasureProxy getSsiSearchAndMeasure(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
            IntPtr cPtr = NativeBindings.CSharp_ISsiSearchAndMeasureProxy_getSsiSearchAndMeasure(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
            // The wrapper is non-owning. Any pending native exception is thrown after it is built,
            // so the caller never receives it.
            ISsiSearchAndMeasureProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSearchAndMeasureProxy(cPtr, false);
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            return ret;
        }

    }

}
