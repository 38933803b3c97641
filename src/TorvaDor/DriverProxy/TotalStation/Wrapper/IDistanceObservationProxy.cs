/*
 * Exposes the slope distance of a native observation as a managed double. The wrapper shares its
 * ownership flag with ITSObservationProxy. Dispose deletes the native object only when this
 * wrapper owns it, then zeroes the handle and lets the base release its part.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDistanceObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  internal IDistanceObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDistanceObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy yields a zero handle, so callers can pass a missing observation to native
  /// functions without a null check.
  /// </summary>
  internal static HandleRef getDistanceHandleRef(IDistanceObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistanceObservationProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is reset before the delete call, so a later Dispose, or the base, sees the
          // object as no longer owned.
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDistanceObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistanceObservationProxy) {
      equal = (((IDistanceObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeBindings.CSharp_IDistanceObservationProxy_getSlopeDistance(swigCPtr);
    // The value is read first, and the pending native exception is checked only afterwards. The
    // returned number is discarded when an exception is thrown.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
