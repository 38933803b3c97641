/*
 * Exposes a native GPS time observation to managed code as its time value and its GPS-to-UTC
 * offset. Disposal, equality and hashing follow the handle held in swigCPtr, and each getter
 * checks NativeBridge for a pending native exception before returning.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class IGPSTimeObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IGPSTimeObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IGPSTimeObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IGPSTimeObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGPSTimeObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the inherited field, so clearing it here also means base.Dispose sees
          // this object as no longer owned.
          swigCMemOwn = false;
          NativeBridge.IGPSTimeObservationProxy_destroy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IGPSTimeObservationProxy) {
      equal = (((IGPSTimeObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // In an unchecked context, casting the 64-bit value to int keeps only its low 32 bits; for
    // example, a handle of 0x1_0000_0010 hashes to 16.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getGPSTime() {
    double ret = NativeBridge.IGPSTimeObservationProxy_getGPSTime(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual int getGPSUTCOffset() {
    int ret = NativeBridge.IGPSTimeObservationProxy_getGPSUTCOffset(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
