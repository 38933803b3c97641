namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class DatumRtcmGridResidualsUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DatumRtcmGridResidualsUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(DatumRtcmGridResidualsUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DatumRtcmGridResidualsUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_DatumRtcmGridResidualsUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}

}
