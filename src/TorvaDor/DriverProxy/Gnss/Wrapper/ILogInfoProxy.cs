namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ILogInfoProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogInfoProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILogInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ILogSessionNameProxy getLogSessionName(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSessionName(ILogInfoProxy.getCPtr(iObj));
    ILogSessionNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSessionNameProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogTimeProxy getLogTime(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogTime(ILogInfoProxy.getCPtr(iObj));
    ILogTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogStartTimeProxy getLogStartTime(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogStartTime(ILogInfoProxy.getCPtr(iObj));
    ILogStartTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStartTimeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogAntennaHeightProxy getLogAntennaHeight(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogAntennaHeight(ILogInfoProxy.getCPtr(iObj));
    ILogAntennaHeightProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaHeightProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogElevationMaskProxy getLogElevationMask(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogElevationMask(ILogInfoProxy.getCPtr(iObj));
    ILogElevationMaskProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogElevationMaskProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogAntennaProxy getLogAntenna(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogAntenna(ILogInfoProxy.getCPtr(iObj));
    ILogAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public static ILogIntervalProxy getLogInterval(ILogInfoProxy iObj) {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogInterval(ILogInfoProxy.getCPtr(iObj));
    ILogIntervalProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogIntervalProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogInfoProxy clone() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_clone(swigCPtr);
    ILogInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogInfoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual LoggingInfoTypeProxy getLoggingInfoType() {
    LoggingInfoTypeProxy ret = (LoggingInfoTypeProxy)NativeBridge.ILogInfoProxy_getLoggingInfoType(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogSessionStateProxy getLogSessionState() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSessionState(swigCPtr);
    ILogSessionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSessionStateProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogSurveyModeProxy getLogSurveyMode() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSurveyMode(swigCPtr);
    ILogSurveyModeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyModeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogSurveyMotionStateProxy getLogSurveyMotionState() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSurveyMotionState(swigCPtr);
    ILogSurveyMotionStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyMotionStateProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogSurveyTypeProxy getLogSurveyType() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSurveyType(swigCPtr);
    ILogSurveyTypeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSurveyTypeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogPointNameProxy getLogPointName() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogPointName(swigCPtr);
    ILogPointNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPointNameProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogStaticEpochsProxy getLogStaticEpochs() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogStaticEpochs(swigCPtr);
    ILogStaticEpochsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStaticEpochsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogPostProcessingAssessmentProxy getLogPostProcessingAssessment() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogPostProcessingAssessment(swigCPtr);
    ILogPostProcessingAssessmentProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogPostProcessingAssessmentProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogAchievedBaselineLengthProxy getLogAchievedBaselineLength() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogAchievedBaselineLength(swigCPtr);
    ILogAchievedBaselineLengthProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAchievedBaselineLengthProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual IAvailableMemoryProxy getAvailableMemory() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getAvailableMemory(swigCPtr);
    IAvailableMemoryProxy ret = (cPtr == IntPtr.Zero) ? null : new IAvailableMemoryProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogFileInfoProxy getLogFileInfo() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogFileInfo(swigCPtr);
    ILogFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogFileInfoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogTimeFastStaticProxy getLogTimeFastStatic() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogTimeFastStatic(swigCPtr);
    ILogTimeFastStaticProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeFastStaticProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogStateProxy getLogState() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogState(swigCPtr);
    ILogStateProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStateProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogTimeToGoProxy getLogTimeToGo() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogTimeToGo(swigCPtr);
    ILogTimeToGoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeToGoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogAntennaHeightProxy getLogAntennaHeight() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogAntennaHeight(swigCPtr);
    ILogAntennaHeightProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaHeightProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogSessionNameProxy getLogSessionName() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogSessionName(swigCPtr);
    ILogSessionNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogSessionNameProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogAntennaProxy getLogAntenna() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogAntenna(swigCPtr);
    ILogAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogAntennaProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogIntervalProxy getLogInterval() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogInterval(swigCPtr);
    ILogIntervalProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogIntervalProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogElevationMaskProxy getLogElevationMask() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogElevationMask(swigCPtr);
    ILogElevationMaskProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogElevationMaskProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogTimeProxy getLogTime() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogTime(swigCPtr);
    ILogTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogTimeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual ILogStartTimeProxy getLogStartTime() {
    IntPtr cPtr = NativeBridge.ILogInfoProxy_getLogStartTime(swigCPtr);
    ILogStartTimeProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogStartTimeProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
