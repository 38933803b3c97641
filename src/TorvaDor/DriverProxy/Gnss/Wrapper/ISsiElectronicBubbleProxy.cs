namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiElectronicBubbleProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiElectronicBubbleProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiElectronicBubbleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiElectronicBubbleProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiElectronicBubbleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiElectronicBubbleProxy getSsiElectronicBubble(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiElectronicBubbleProxy_getSsiElectronicBubble(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiElectronicBubbleProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiElectronicBubbleProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startStreamingTiltValues() {
    NativeBridge.ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_0(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void startStreamingTiltValues(PositionRateProxy value) {
    NativeBridge.ISsiElectronicBubbleProxy_startStreamingTiltValues__SWIG_1(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void stopStreamingTiltValues() {
    NativeBridge.ISsiElectronicBubbleProxy_stopStreamingTiltValues(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual CalibrationAgeInformationProxy getCalibrationAgeInformation() {
    IntPtr cPtr = NativeBridge.ISsiElectronicBubbleProxy_getCalibrationAgeInformation(swigCPtr);
    CalibrationAgeInformationProxy ret = (cPtr == IntPtr.Zero) ? null : new CalibrationAgeInformationProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setCalibrationAgeLimit(int calibrationAgeLimit) {
    NativeBridge.ISsiElectronicBubbleProxy_setCalibrationAgeLimit(swigCPtr, calibrationAgeLimit);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual MotionSensorStateProxy getElectronicBubbleState() {
    MotionSensorStateProxy ret = (MotionSensorStateProxy)NativeBridge.ISsiElectronicBubbleProxy_getElectronicBubbleState(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addTiltValuesListener(ITiltValuesListenerProxy value) {
    NativeBridge.ISsiElectronicBubbleProxy_addTiltValuesListener(swigCPtr, ITiltValuesListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeTiltValuesListener(ITiltValuesListenerProxy value) {
    NativeBridge.ISsiElectronicBubbleProxy_removeTiltValuesListener(swigCPtr, ITiltValuesListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addElectronicBubbleStateListener(IElectronicBubbleStateListenerProxy value) {
    NativeBridge.ISsiElectronicBubbleProxy_addElectronicBubbleStateListener(swigCPtr, IElectronicBubbleStateListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeElectronicBubbleStateListener(IElectronicBubbleStateListenerProxy value) {
    NativeBridge.ISsiElectronicBubbleProxy_removeElectronicBubbleStateListener(swigCPtr, IElectronicBubbleStateListenerProxy.GetHandle(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual TiltValuesProxy getTiltValues() {
    IntPtr cPtr = NativeBridge.ISsiElectronicBubbleProxy_getTiltValues(swigCPtr);
    TiltValuesProxy ret = (cPtr == IntPtr.Zero) ? null : new TiltValuesProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
