/*
 * Wraps a native ground precision observation and reports its horizontal and vertical precision as
 * doubles. Each getter forwards the handle to NativeBridge and turns a recorded native exception
 * into a thrown managed one. Dispose frees the native object when it is owned, then defers to the
 * base precision wrapper.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class IGroundPrecisionObservationProxy : IPrecisionObservationProxy {
  private HandleRef swigCPtr;

  internal IGroundPrecisionObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IGroundPrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IGroundPrecisionObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGroundPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.IGroundPrecisionObservationProxy_destroy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality means the same native object: two wrappers of this type around the same pointer
    // compare equal even when they were created separately.
    if (obj is IGroundPrecisionObservationProxy) {
      equal = (((IGroundPrecisionObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getHorizontalPrecision() {
    double ret = NativeBridge.IGroundPrecisionObservationProxy_getHorizontalPrecision(swigCPtr);
    // The value is read before the check but is discarded when a native exception was recorded, so
    // callers never receive a result from a failed call.
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVerticalPrecision() {
    double ret = NativeBridge.IGroundPrecisionObservationProxy_getVerticalPrecision(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
