namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiRtxQuickStartProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiRtxQuickStartProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiRtxQuickStartProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiRtxQuickStartProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiRtxQuickStartProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiRtxQuickStartProxy getSsiRtxQuickStart(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiRtxQuickStartProxy_getSsiRtxQuickStart(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiRtxQuickStartProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiRtxQuickStartProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void initRtxReferencePosition(double arg0, double arg1, double arg2) {
    NativeBridge.ISsiRtxQuickStartProxy_initRtxReferencePosition(swigCPtr, arg0, arg1, arg2);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void completeInitialization() {
    NativeBridge.ISsiRtxQuickStartProxy_completeInitialization(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void cancelInitRtxReferencePosition() {
    NativeBridge.ISsiRtxQuickStartProxy_cancelInitRtxReferencePosition(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
