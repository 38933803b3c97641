namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class DatumRtcmParametersUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DatumRtcmParametersUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(DatumRtcmParametersUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DatumRtcmParametersUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_DatumRtcmParametersUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
