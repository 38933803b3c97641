/*
 * Wraps a native IMU alignment status observation and returns its status as an
 * IMUAlignmentStatusProxy value. Handle, disposal, equality and hashing follow the same pattern as
 * the other observation wrappers, and Dispose chains into IGNSSObservationProxy.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class IIMUAlignmentStatusObservationProxy : IGNSSObservationProxy {
  private HandleRef swigCPtr;

  internal IIMUAlignmentStatusObservationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IIMUAlignmentStatusObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IIMUAlignmentStatusObservationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIMUAlignmentStatusObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.IIMUAlignmentStatusObservationProxy_destroy(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the native object, so later
        // getters pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IIMUAlignmentStatusObservationProxy) {
      equal = (((IIMUAlignmentStatusObservationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual IMUAlignmentStatusProxy getIMUAlignmentStatus() {
    // The native result is cast directly to IMUAlignmentStatusProxy, with no mapping or range
    // check in this method.
    IMUAlignmentStatusProxy ret = (IMUAlignmentStatusProxy)NativeBridge.IIMUAlignmentStatusObservationProxy_getIMUAlignmentStatus(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
