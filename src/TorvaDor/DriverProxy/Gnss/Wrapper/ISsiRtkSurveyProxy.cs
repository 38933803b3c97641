namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiRtkSurveyProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiRtkSurveyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiRtkSurveyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiRtkSurveyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiRtkSurveyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiRtkSurveyProxy getSsiRtkSurvey(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiRtkSurveyProxy_getSsiRtkSurvey(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiRtkSurveyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiRtkSurveyProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ICorrectionDataSourceProxy createCorrectionDataSource(CorrectionDataSourceTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiRtkSurveyProxy_createCorrectionDataSource(swigCPtr, (int)value);
    ICorrectionDataSourceProxy ret = (cPtr == IntPtr.Zero) ? null : new ICorrectionDataSourceProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IRTKFeatureProxy createRTKFeature(RTKFeatureTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiRtkSurveyProxy_createRTKFeature(swigCPtr, (int)value);
    IRTKFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new IRTKFeatureProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startSurvey(ICorrectionDataSourceProxy value) {
    NativeBridge.ISsiRtkSurveyProxy_startSurvey(swigCPtr, ICorrectionDataSourceProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void cancelStartSurvey() {
    NativeBridge.ISsiRtkSurveyProxy_cancelStartSurvey(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void endSurvey() {
    NativeBridge.ISsiRtkSurveyProxy_endSurvey(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void disconnectCorrectionSource(LinkParameterTypeProxy value) {
    NativeBridge.ISsiRtkSurveyProxy_disconnectCorrectionSource(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual LinkParameterTypeVector listSupportedLinkParameterTypes() {
    LinkParameterTypeVector ret = new LinkParameterTypeVector(NativeBridge.ISsiRtkSurveyProxy_listSupportedLinkParameterTypes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual CorrectionDataSourceTypeVector listSupportedCorrectionDataSourceTypes(LinkParameterTypeProxy value) {
    CorrectionDataSourceTypeVector ret = new CorrectionDataSourceTypeVector(NativeBridge.ISsiRtkSurveyProxy_listSupportedCorrectionDataSourceTypes(swigCPtr, (int)value), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual RTKFeatureTypeVector listSupportedRTKFeatureTypes(CorrectionDataSourceTypeProxy value) {
    RTKFeatureTypeVector ret = new RTKFeatureTypeVector(NativeBridge.ISsiRtkSurveyProxy_listSupportedRTKFeatureTypes(swigCPtr, (int)value), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILinkParameterProxy createLinkParameter(LinkParameterTypeProxy value) {
    IntPtr cPtr = NativeBridge.ISsiRtkSurveyProxy_createLinkParameter(swigCPtr, (int)value);
    ILinkParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
