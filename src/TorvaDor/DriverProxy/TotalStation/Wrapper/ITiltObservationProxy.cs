/*
 * Wraps a native tilt observation, which is also a total-station observation, and reads its
 * trunnion value, sighting value and tilt state. Each getter passes this class's own pointer to
 * native code and rethrows any exception the native side left pending.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITiltObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while swigCPtr keeps the pointer used for the tilt
  /// getters.
  /// </summary>
  internal ITiltObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.CSharp_ITiltObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ITiltObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITiltObservationProxy() {
    Dispose();
  }

  /// <summary>
  /// Same idempotent pattern as the base: the pointer is zeroed after the first call, and deletion
  /// happens only when owned, before base.Dispose runs.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
					swigCMemOwn = false;
					global::CalibrationBridge.NativeBindings.CSharp_delete_ITiltObservationProxy(swigCPtr);
				}
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality and hashing use only the native pointer.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITiltObservationProxy)
      equal = (((ITiltObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Double getTrunnion() {
    // The value comes straight from native code with no range check here.
    double ret = global::CalibrationBridge.NativeBindings.CSharp_ITiltObservationProxy_getTrunnion(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

  public virtual Double getSighting() {
    double ret = global::CalibrationBridge.NativeBindings.CSharp_ITiltObservationProxy_getSighting(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

  public virtual TiltStateProxy getState() {
    // Native code returns the state as an int, and the cast does not validate it, so an unlisted
    // value becomes an unnamed TiltStateProxy.
    int ret = global::CalibrationBridge.NativeBindings.CSharp_ITiltObservationProxy_getState(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return (TiltStateProxy)ret;
  }

}

}
