namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class GNSSObservationContainerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal GNSSObservationContainerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GNSSObservationContainerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GNSSObservationContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_GNSSObservationContainerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IGNSSObservationVector getObservations() {
    IGNSSObservationVector ret = new IGNSSObservationVector(NativeBridge.GNSSObservationContainerProxy_getObservations(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
