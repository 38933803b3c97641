/*
 * Provides the slope distance precision of a native observation through the ITSObservationProxy
 * hierarchy. The constructor keeps both the derived pointer and the upcast one held by the base.
 * Each read is followed by a check that rethrows any exception left pending by NativeBindings.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IDistancePrecisionObservationProxy : ITSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is false, neither this class nor the base deletes the native object. Its
  /// lifetime is then handled elsewhere.
  /// </summary>
  internal IDistancePrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IDistancePrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getDistancePrecisionHandleRef(IDistancePrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDistancePrecisionObservationProxy () {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps a finalizer call and an explicit Dispose from both deleting
    // the same native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IDistancePrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when the handle was already zero, so the finalizer never
      // calls Dispose after an explicit one.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDistancePrecisionObservationProxy) {
      equal = (((IDistancePrecisionObservationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getSlopeDistancePrecision() {
    double ret = NativeBindings.CSharp_IDistancePrecisionObservationProxy_getSlopeDistancePrecision(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
