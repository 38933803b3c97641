namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISurveyLogSessionProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISurveyLogSessionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISurveyLogSessionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISurveyLogSessionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IFastStaticSurveyLogSessionProxy getFastStaticSurveyLogSession(ISurveyLogSessionProxy iObj) {
    IntPtr cPtr = NativeBridge.ISurveyLogSessionProxy_getFastStaticSurveyLogSession(ISurveyLogSessionProxy.getCPtr(iObj));
    IFastStaticSurveyLogSessionProxy ret = (cPtr == IntPtr.Zero) ? null : new IFastStaticSurveyLogSessionProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual LogSettingsProxy getCurrentLogSettings() {
    IntPtr cPtr = NativeBridge.ISurveyLogSessionProxy_getCurrentLogSettings(swigCPtr);
    LogSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new LogSettingsProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual SurveyLogSessionTypeProxy getSurveyLogSessionType() {
    SurveyLogSessionTypeProxy ret = (SurveyLogSessionTypeProxy)NativeBridge.ISurveyLogSessionProxy_getSurveyLogSessionType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addLogInfoListener(ILogInfoListenerProxy value) {
    NativeBridge.ISurveyLogSessionProxy_addLogInfoListener(swigCPtr, ILogInfoListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeLogInfoListener(ILogInfoListenerProxy value) {
    NativeBridge.ISurveyLogSessionProxy_removeLogInfoListener(swigCPtr, ILogInfoListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual LogParameterTypeVector listSupportedSessionLogParameterTypes() {
    LogParameterTypeVector ret = new LogParameterTypeVector(NativeBridge.ISurveyLogSessionProxy_listSupportedSessionLogParameterTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
