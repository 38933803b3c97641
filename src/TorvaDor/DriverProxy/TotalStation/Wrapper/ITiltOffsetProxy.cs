/*
 * Wraps a native tilt offset, a kind of instrument error, and reads its trunnion and sighting
 * components. getTiltOffset converts a general instrument-error wrapper into this tilt view by
 * asking native code for the matching pointer. Each call rethrows any exception the native side
 * left pending.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ITiltOffsetProxy : TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base receives the upcast pointer; swigCPtr keeps the derived pointer used for tilt calls.
  /// </summary>
  internal ITiltOffsetProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.CSharp_ITiltOffsetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code sees a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ITiltOffsetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose when it was never called explicitly.
  /// </summary>
  ~ITiltOffsetProxy() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: swigCPtr is zeroed after the first call, and native memory is deleted only when owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
					swigCMemOwn = false;
					global::CalibrationBridge.NativeBindings.CSharp_delete_ITiltOffsetProxy(swigCPtr);
				}
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base is disposed last, after this class's pointer has been released.
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, including both being zero after
  /// Dispose.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITiltOffsetProxy)
      equal = (((ITiltOffsetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  /// <summary>
  /// The pointer is truncated to 32 bits, so distinct pointers can share a hash while equal ones
  /// always do.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Double getTrunnion() {
    // Reads the native trunnion component; a pending exception is rethrown before the value is
    // returned.
    double ret = global::CalibrationBridge.NativeBindings.CSharp_ITiltOffsetProxy_getTrunnion(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

  public virtual Double getSighting() {
    // Reads the native sighting component with the same pending-exception check.
    double ret = global::CalibrationBridge.NativeBindings.CSharp_ITiltOffsetProxy_getSighting(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

  public static ITiltOffsetProxy getTiltOffset(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_ITiltOffsetProxy_getTiltOffset(TorvaDor.DriverProxy.Common.Wrapper.IInstrumentErrorProxy.getCPtr(iObj));
    // Yields null when native code returns zero, meaning the error has no tilt-offset view; the
    // wrapper never deletes the native object.
    ITiltOffsetProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltOffsetProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
		throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
	}
    return ret;
  }

}

}
