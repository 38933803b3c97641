/*
 * Wraps a native laser plummet interface with an integer brightness getter and setter. The value
 * crosses to native code unchanged in both directions, and the managed side enforces no range. Any
 * exception the native side records is rethrown after the call. Lifetime and equality work as in
 * the other proxies here, and getSsiLaserPlummet obtains an instance.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiLaserPlummetProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		private HandleRef swigCPtr;

		internal ISsiLaserPlummetProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiLaserPlummet_SWIGUpcast(cPtr), futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiLaserPlummetProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiLaserPlummetProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiLaserPlummet(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// Suppressing finalization here stops the finalizer from running Dispose a second
				// time.
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiLaserPlummetProxy) {
				// Equality compares native addresses, so two disposed proxies with zero handles
				// also compare equal.
				equals = ((ISsiLaserPlummetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual int getBrightness() {
			int ret = CalibrationBridge.NativeBindings.ISsiLaserPlummet_getBrightness(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual void setBrightness(int brightness) {
			// There is no managed check on brightness, so -1 or 1000 reaches native code as is.
			CalibrationBridge.NativeBindings.ISsiLaserPlummet_setBrightness(swigCPtr, brightness);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public static ISsiLaserPlummetProxy getSsiLaserPlummet(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiLaserPlummet_getSsiLaserPlummet(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// A zero pointer from the query yields null rather than a proxy.
			ISsiLaserPlummetProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiLaserPlummetProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
