/*
 * Wraps a native face-control interface pointer so managed code can list the supported instrument
 * faces, test one face, read the current face and switch faces. Each method passes the held handle
 * to a native binding, then checks the pending-exception state and rethrows any exception the
 * native side recorded, so failures surface as managed exceptions after the call returns.
 * Instances come from getSsiFace, which queries a generic interface proxy. They are released
 * through Dispose, which the finalizer also calls.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiFaceProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		private HandleRef swigCPtr;

		/// <summary>
		/// The base receives the pointer converted to the generic interface, while this class keeps
		/// the original pointer for its own native calls.
		/// </summary>
		internal ISsiFaceProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiFace_SWIGUpcast(cPtr), futureUse) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiFaceProxy obj) {
			// A null proxy maps to a zero handle, so native calls receive a null pointer instead
			// of a managed null reference.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiFaceProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					// The flag is cleared before the delete, so a repeated Dispose under the lock
					// never deletes the native object twice.
					if (swigCMemOwn) {
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiFace(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiFaceProxy) {
				// Equality is by native address, so two separate proxies over the same native
				// object compare equal.
				equals = ((ISsiFaceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			// Only the low 32 bits of the address are kept, and equal handles still give equal
			// hashes.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceVector listSupportedInstrumentFaces() {
			// The result is wrapped before the pending-exception check, so it is not returned when
			// that check throws.
			TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceVector ret = new TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceVector(CalibrationBridge.NativeBindings.ISsiFace_listSupportedInstrumentFaces(swigCPtr), true);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual bool isInstrumentFaceSupported(TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceProxy instrumentFace) {
			bool ret = CalibrationBridge.NativeBindings.ISsiFace_isInstrumentFaceSupported(swigCPtr, (int)instrumentFace);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceProxy getFace() {
			int ret = CalibrationBridge.NativeBindings.ISsiFace_getFace(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return (TorvaDor.DriverProxy.TotalStation.Wrapper.InstrumentFaceProxy)ret;
		}

		public virtual void changeFace() {
			CalibrationBridge.NativeBindings.ISsiFace_changeFace(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public static ISsiFaceProxy getSsiFace(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiFace_getSsiFace(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			ISsiFaceProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiFaceProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
