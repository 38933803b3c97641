/*
 * Wraps a native idle-angles source that can report spherical angles on request or stream them to
 * listeners. Callers register IIdleAnglesChangedListenerProxy and
 * IStreamingStateChangedListenerProxy listeners, start or stop streaming, and can poll
 * getStreamingState or getIdleAngles at any time. Every method hands the stored handle to a native
 * binding and afterwards rethrows any exception the native side left pending. The native object is
 * reached through getSsiIdleAngles and released by Dispose, which the finalizer shares.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiIdleAnglesProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		/// <summary>
		/// Holds the pointer to the idle-angles interface itself, while the base class is given the
		/// upcast pointer instead.
		/// </summary>
		private HandleRef swigCPtr;

		internal ISsiIdleAnglesProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiIdleAngles_SWIGUpcast(cPtr), futureUse) {
			// HandleRef ties the pointer to this proxy, so the proxy stays reachable until a
			// native call that received the handle has returned.
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiIdleAnglesProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// The finalizer reuses Dispose, so it runs the same release path as an explicit call.
		/// </summary>
		~ISsiIdleAnglesProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiIdleAngles(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiIdleAnglesProxy) {
				equals = ((ISsiIdleAnglesProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual void addIdleAnglesChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy listener) {
			// Idle-angle listeners are converted with GetNativeHandle, whereas the streaming-state
			// listeners below use getCPtr.
			CalibrationBridge.NativeBindings.ISsiIdleAngles_addIdleAnglesChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy.GetNativeHandle(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void removeIdleAnglesChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiIdleAngles_removeIdleAnglesChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleAnglesChangedListenerProxy.GetNativeHandle(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void addStreamingStateChangedListener(TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiIdleAngles_addStreamingStateChangedListener(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void removeStreamingStateChangedListener(TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiIdleAngles_removeStreamingStateChangedListener(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
			// The native state arrives as an int and is cast to StreamingStateProxy, and a value
			// with no named member still casts without error.
			int ret = CalibrationBridge.NativeBindings.ISsiIdleAngles_getStreamingState(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return (TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy)ret;
		}

		public virtual TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy getIdleAngles() {
			// The native result is wrapped with true as the second argument, unlike lookup
			// results, which pass false. The wrapper is created before the pending-exception
			// check, so it is not returned when that check throws.
			TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(CalibrationBridge.NativeBindings.ISsiIdleAngles_getIdleAngles(swigCPtr), true);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual void startStreamingIdleAngles() {
			// Managed code keeps no streaming flag of its own, so getStreamingState always asks
			// the native side after a start or stop.
			CalibrationBridge.NativeBindings.ISsiIdleAngles_startStreamingIdleAngles(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void stopStreamingIdleAngles() {
			CalibrationBridge.NativeBindings.ISsiIdleAngles_stopStreamingIdleAngles(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public static ISsiIdleAnglesProxy getSsiIdleAngles(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiIdleAngles_getSsiIdleAngles(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// Returns null when the queried object yields a zero pointer.
			ISsiIdleAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiIdleAnglesProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
