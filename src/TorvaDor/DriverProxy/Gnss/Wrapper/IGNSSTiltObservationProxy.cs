/*
 * Wraps a native tilt observation so managed code can read its pitch, roll and yaw. Each getter
 * passes the held handle to NativeBridge and rethrows any exception the native side recorded
 * during that call. Dispose destroys the native object only when this wrapper owns it, then hands
 * off to the base wrapper's own cleanup.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class IGNSSTiltObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer as converted by the native upcast call, while this class
  /// keeps the original pointer for its own NativeBridge calls, so each level holds its own handle.
  /// </summary>
  internal IGNSSTiltObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IGNSSTiltObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IGNSSTiltObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSTiltObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock stops the finalizer and an explicit call from running this at the same time; a
    // second call finds a zero handle and skips the destroy.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.IGNSSTiltObservationProxy_destroy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IGNSSTiltObservationProxy) {
      equal = (((IGNSSTiltObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getPitch() {
    double ret = NativeBridge.IGNSSTiltObservationProxy_getPitch(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getRoll() {
    double ret = NativeBridge.IGNSSTiltObservationProxy_getRoll(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getYaw() {
    double ret = NativeBridge.IGNSSTiltObservationProxy_getYaw(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
