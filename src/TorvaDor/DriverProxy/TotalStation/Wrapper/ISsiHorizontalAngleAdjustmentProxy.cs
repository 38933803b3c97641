/*
 * Exposes a native horizontal-angle adjustment as a get/set pair for an offset held as a double.
 * Both accessors pass the value unchanged to the native binding and then rethrow any exception the
 * native side left pending. No range or unit check happens on the managed side. Lifetime, equality
 * and hashing follow the same pattern as the face proxy, and getSsiHorizontalAngleAdjustment
 * obtains an instance from a generic interface proxy.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiHorizontalAngleAdjustmentProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		private HandleRef swigCPtr;

		internal ISsiHorizontalAngleAdjustmentProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiHorizontalAngleAdjustment_SWIGUpcast(cPtr), futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiHorizontalAngleAdjustmentProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiHorizontalAngleAdjustmentProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				// Once the handle is zeroed, later Dispose calls skip the native delete but still
				// call SuppressFinalize and the base Dispose.
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiHorizontalAngleAdjustment(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiHorizontalAngleAdjustmentProxy) {
				equals = ((ISsiHorizontalAngleAdjustmentProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual void setHorizontalAngleOffset(double horizontalAngleOffset) {
			CalibrationBridge.NativeBindings.ISsiHorizontalAngleAdjustment_setHorizontalAngleOffset(swigCPtr, horizontalAngleOffset);
			// The check runs after the native call returns, so a native failure is raised here
			// rather than lost.
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual double getHorizontalAngleOffset() {
			double ret = CalibrationBridge.NativeBindings.ISsiHorizontalAngleAdjustment_getHorizontalAngleOffset(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public static ISsiHorizontalAngleAdjustmentProxy getSsiHorizontalAngleAdjustment(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiHorizontalAngleAdjustment_getSsiHorizontalAngleAdjustment(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// A zero native pointer yields null rather than a proxy, and the false argument
			// matches the other lookup methods.
			ISsiHorizontalAngleAdjustmentProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiHorizontalAngleAdjustmentProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
