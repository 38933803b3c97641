namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiDataLogSurveyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiDataLogSurveyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiDataLogSurveyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiDataLogSurveyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiDataLogSurveyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiDataLogSurveyProxy getSsiDataLogSurvey(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiDataLogSurveyProxy_getSsiDataLogSurvey(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiDataLogSurveyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiDataLogSurveyProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISurveyLogSessionProxy startSurvey(LogSettingsProxy logSettingsProxy_) {
    IntPtr cPtr = NativeBridge.ISsiDataLogSurveyProxy_startSurvey(swigCPtr, LogSettingsProxy.GetHandle(logSettingsProxy_));
    ISurveyLogSessionProxy ret = (cPtr == IntPtr.Zero) ? null : new ISurveyLogSessionProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void endSurvey() {
    NativeBridge.ISsiDataLogSurveyProxy_endSurvey(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual SurveyLogSessionTypeVector listSupportedSessionTypes() {
    SurveyLogSessionTypeVector ret = new SurveyLogSessionTypeVector(NativeBridge.ISsiDataLogSurveyProxy_listSupportedSessionTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogParameterTypeVector listSupportedSurveyLogParameters(SurveyLogSessionTypeProxy value) {
    LogParameterTypeVector ret = new LogParameterTypeVector(NativeBridge.ISsiDataLogSurveyProxy_listSupportedSurveyLogParameters(swigCPtr, (int)value), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogParameterProxy createLogParameter(LogParameterTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiDataLogSurveyProxy_createLogParameter(swigCPtr, (int)value);
    ILogParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual SurveyMotionStateProxy getCurrentSurveyMotionState() {
    SurveyMotionStateProxy ret = (SurveyMotionStateProxy)NativeBridge.ISsiDataLogSurveyProxy_getCurrentSurveyMotionState(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getLogInterval() {
    double ret = NativeBridge.ISsiDataLogSurveyProxy_getLogInterval(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isLoggingActive() {
    bool ret = NativeBridge.ISsiDataLogSurveyProxy_isLoggingActive(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
