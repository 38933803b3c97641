/*
 * Wraps a native idle-data source that pushes updates to listeners while streaming is active. It
 * mirrors the idle-angles proxy but offers no getter for the data itself, only listener
 * registration, plus getStreamingState to report whether the stream runs. Each call passes the
 * stored handle to native code and then rethrows any exception recorded there. Instances are
 * obtained with getSsiIdleData and released through Dispose or the finalizer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiIdleDataProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		/// <summary>
		/// Pointer to the idle-data interface, while the base receives the upcast form.
		/// </summary>
		private HandleRef swigCPtr;

		internal ISsiIdleDataProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiIdleData_SWIGUpcast(cPtr), futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiIdleDataProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiIdleDataProxy() {
			Dispose();
		}

		public override void Dispose() {
			// Locking on the proxy serializes concurrent Dispose calls on the same instance.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiIdleData(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// Finalization is suppressed even when the handle was already zero, so a disposed
				// proxy is not finalized again.
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiIdleDataProxy) {
				// Only another ISsiIdleDataProxy can be equal, so a different proxy type over the
				// same address compares unequal.
				equals = ((ISsiIdleDataProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual void addIdleDataChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleDataChangedListenerProxy listener) {
			// Add and remove both forward a native handle, and this proxy keeps no listener list
			// of its own.
			CalibrationBridge.NativeBindings.ISsiIdleData_addIdleDataChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleDataChangedListenerProxy.GetNativeHandle(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void removeIdleDataChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleDataChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiIdleData_removeIdleDataChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.IIdleDataChangedListenerProxy.GetNativeHandle(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void addStreamingStateChangedListener(TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
			// Streaming-state listeners are passed through getCPtr rather than GetNativeHandle.
			CalibrationBridge.NativeBindings.ISsiIdleData_addStreamingStateChangedListener(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void removeStreamingStateChangedListener(TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiIdleData_removeStreamingStateChangedListener(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
			// The int from native code is cast to StreamingStateProxy without validation.
			int ret = CalibrationBridge.NativeBindings.ISsiIdleData_getStreamingState(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return (TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy)ret;
		}

		public virtual void startStreamingIdleData() {
			// Start and stop only forward the request, and the proxy keeps no streaming flag, so
			// getStreamingState is the way to read the outcome.
			CalibrationBridge.NativeBindings.ISsiIdleData_startStreamingIdleData(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void stopStreamingIdleData() {
			CalibrationBridge.NativeBindings.ISsiIdleData_stopStreamingIdleData(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public static ISsiIdleDataProxy getSsiIdleData(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiIdleData_getSsiIdleData(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// Looks up through a generic interface proxy, and a zero pointer from native code
			// gives null.
			ISsiIdleDataProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiIdleDataProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
