namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILogParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogParameterProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILogParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ILogDurationParameterProxy getLogDurationParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogDurationParameter(ILogParameterProxy.getCPtr(iObj));
    ILogDurationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogDurationParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogStartTimeParameterProxy getLogStartTimeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogStartTimeParameter(ILogParameterProxy.getCPtr(iObj));
    ILogStartTimeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStartTimeParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPostProcessingAssessmentParameterProxy getLogPostProcessingAssessmentParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogPostProcessingAssessmentParameter(ILogParameterProxy.getCPtr(iObj));
    ILogPostProcessingAssessmentParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPostProcessingAssessmentParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogDiagnosticParameterProxy getLogDiagnosticParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogDiagnosticParameter(ILogParameterProxy.getCPtr(iObj));
    ILogDiagnosticParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogDiagnosticParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPointNameParameterProxy getLogPointNameParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogPointNameParameter(ILogParameterProxy.getCPtr(iObj));
    ILogPointNameParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointNameParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogAntennaHeightParameterProxy getLogAntennaHeightParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogAntennaHeightParameter(ILogParameterProxy.getCPtr(iObj));
    ILogAntennaHeightParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaHeightParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogFileParameterProxy getLogFileParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogFileParameter(ILogParameterProxy.getCPtr(iObj));
    ILogFileParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogFileParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogFastStaticTimeParameterProxy getLogFastStaticTimeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogFastStaticTimeParameter(ILogParameterProxy.getCPtr(iObj));
    ILogFastStaticTimeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogFastStaticTimeParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogIntervalParameterProxy getLogIntervalParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogIntervalParameter(ILogParameterProxy.getCPtr(iObj));
    ILogIntervalParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogIntervalParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogPointCodeParameterProxy getLogPointCodeParameter(ILogParameterProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogParameterProxy_getLogPointCodeParameter(ILogParameterProxy.getCPtr(iObj));
    ILogPointCodeParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointCodeParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
