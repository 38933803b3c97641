/*
 * Wraps a native ground coordinate observation and hands out its coordinates as a new
 * CoordinatesProxy. It reaches native code through NativeBridge with its own handle, and its
 * Dispose chains into the base coordinate observation wrapper.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class IGroundCoordinateObservationProxy : ICoordinateObservationProxy {
  private HandleRef swigCPtr;

  internal IGroundCoordinateObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IGroundCoordinateObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IGroundCoordinateObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGroundCoordinateObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.IGroundCoordinateObservationProxy_destroy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IGroundCoordinateObservationProxy) {
      equal = (((IGroundCoordinateObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual CoordinatesProxy getCoordinates() {
    IntPtr cPtr = NativeBridge.IGroundCoordinateObservationProxy_getCoordinates(swigCPtr);
    // A zero pointer yields null; otherwise the new wrapper is marked as owner, so disposing or
    // finalizing it frees the native coordinates. It is built before the exception check, so when
    // a native exception is pending the wrapper is left to its finalizer.
    CoordinatesProxy ret = (cPtr == IntPtr.Zero) ? null : new CoordinatesProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
