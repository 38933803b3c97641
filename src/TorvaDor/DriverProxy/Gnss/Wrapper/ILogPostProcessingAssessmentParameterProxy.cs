namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILogPostProcessingAssessmentParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogPostProcessingAssessmentParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogPostProcessingAssessmentParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogPostProcessingAssessmentParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILogPostProcessingAssessmentParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public virtual PostProcessingBaseInfoProxy getBaseInfo() {
    IntPtr cPtr = NativeBridge.ILogPostProcessingAssessmentParameterProxy_getBaseInfo(swigCPtr);
    PostProcessingBaseInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new PostProcessingBaseInfoProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setBaseInfo(PostProcessingBaseInfoProxy value) {
    NativeBridge.ILogPostProcessingAssessmentParameterProxy_setBaseInfo(swigCPtr, PostProcessingBaseInfoProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
