/*
 * Wraps a native joystick interface that drives turns described by turn objects. Callers use
 * listSupportedTurnTypes or isTurnTypeSupported to pick a JoystickTurnTypeProxy, createTurn to get
 * an IJoystickTurnProxy for that type, startJoystick with that turn, and stopJoystick to end it.
 * Turning-state listeners and getTurningState expose the turning state. Every native call is
 * followed by a check that rethrows any exception the native side left pending. The proxy itself
 * comes from getSsiJoystick.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;

	public class ISsiJoystickProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
		private HandleRef swigCPtr;

		internal ISsiJoystickProxy(IntPtr cPtr, bool futureUse) : base(CalibrationBridge.NativeBindings.ISsiJoystick_SWIGUpcast(cPtr), futureUse) {
			// The base gets the upcast pointer, and swigCPtr keeps the joystick pointer used by
			// every call below.
			swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef GetHandle(ISsiJoystickProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~ISsiJoystickProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						// Clearing ownership first means the native delete runs at most once per
						// proxy.
						swigCMemOwn = false;
						CalibrationBridge.NativeBindings.delete_ISsiJoystick(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public override bool Equals(object obj) {
			bool equals = false;
			if (obj is ISsiJoystickProxy) {
				equals = ((ISsiJoystickProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
			}
			return equals;
		}

		public override int GetHashCode() {
			// In the default unchecked context the address is truncated to int, so 0x1_0000_0020
			// hashes to 0x20 (32), the same as 0x20 itself. This affects only hash buckets, not
			// Equals.
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public virtual void addTurningStateChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy listener) {
			// Turning-state listeners are converted with getHandleRef, a third helper name besides
			// the GetNativeHandle and getCPtr used for other listener types.
			CalibrationBridge.NativeBindings.ISsiJoystick_addTurningStateChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.getHandleRef(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void removeTurningStateChangedListener(TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy listener) {
			CalibrationBridge.NativeBindings.ISsiJoystick_removeTurningStateChangedListener(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.getHandleRef(listener));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual TorvaDor.DriverProxy.TotalStation.Wrapper.TurningStateProxy getTurningState() {
			int ret = CalibrationBridge.NativeBindings.ISsiJoystick_getTurningState(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			// The native int is cast to TurningStateProxy without checking that it names a member.
			return (TorvaDor.DriverProxy.TotalStation.Wrapper.TurningStateProxy)ret;
		}

		public virtual TorvaDor.DriverProxy.TotalStation.Wrapper.JoystickTurnTypeVector listSupportedTurnTypes() {
			TorvaDor.DriverProxy.TotalStation.Wrapper.JoystickTurnTypeVector ret = new TorvaDor.DriverProxy.TotalStation.Wrapper.JoystickTurnTypeVector(CalibrationBridge.NativeBindings.ISsiJoystick_listSupportedTurnTypes(swigCPtr), true);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual bool isTurnTypeSupported(TorvaDor.DriverProxy.TotalStation.Wrapper.JoystickTurnTypeProxy joystickTurnType) {
			// The enum is passed as its int value, and the native side decides support.
			bool ret = CalibrationBridge.NativeBindings.ISsiJoystick_isTurnTypeSupported(swigCPtr, (int)joystickTurnType);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual TorvaDor.DriverProxy.TotalStation.Wrapper.IJoystickTurnProxy createTurn(TorvaDor.DriverProxy.TotalStation.Wrapper.JoystickTurnTypeProxy turnType) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiJoystick_createTurn(swigCPtr, (int)turnType);
			// The new turn is wrapped with true as the second argument, unlike getSsiJoystick's
			// false. A zero pointer yields null, so the result should be checked before it is
			// passed to startJoystick.
			TorvaDor.DriverProxy.TotalStation.Wrapper.IJoystickTurnProxy ret = (cPtr == IntPtr.Zero) ? null : new TorvaDor.DriverProxy.TotalStation.Wrapper.IJoystickTurnProxy(cPtr, true);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

		public virtual void startJoystick(TorvaDor.DriverProxy.TotalStation.Wrapper.IJoystickTurnProxy turn) {
			// The turn goes in through GetHandleRef, and this proxy keeps no reference to it after
			// the call.
			CalibrationBridge.NativeBindings.ISsiJoystick_startJoystick(swigCPtr, TorvaDor.DriverProxy.TotalStation.Wrapper.IJoystickTurnProxy.GetHandleRef(turn));
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public virtual void stopJoystick() {
			// Takes no turn argument, so only the stored joystick handle is passed.
			CalibrationBridge.NativeBindings.ISsiJoystick_stopJoystick(swigCPtr);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}

		public static ISsiJoystickProxy getSsiJoystick(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
			IntPtr cPtr = CalibrationBridge.NativeBindings.ISsiJoystick_getSsiJoystick(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
			// A zero pointer from the query gives null instead of a proxy.
			ISsiJoystickProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiJoystickProxy(cPtr, false);
			if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}

	}

}
