namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IPositioningParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IPositioningParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IPositioningParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositioningParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IPositioningParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual IPositioningParameterMotionStateProxy getPositioningParameterMotionState() {
    IntPtr cPtr = NativeBridge.IPositioningParameterProxy_getPositioningParameterMotionState(swigCPtr);
    IPositioningParameterMotionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterMotionStateProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IPositioningParameterRateProxy getPositioningParameterRate() {
    IntPtr cPtr = NativeBridge.IPositioningParameterProxy_getPositioningParameterRate(swigCPtr);
    IPositioningParameterRateProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterRateProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
