using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The progress of a running calibration.
/// </summary>
public class CalibrationProgressProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CalibrationProgressProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationProgressProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationProgressProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CalibrationProgressProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual int getProgress() {
    int ret = TorvaDorCommonPINVOKE.CalibrationProgressProxy_getProgress(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
