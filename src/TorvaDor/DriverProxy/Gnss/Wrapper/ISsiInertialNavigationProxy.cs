namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiInertialNavigationProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiInertialNavigationProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiInertialNavigationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiInertialNavigationProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiInertialNavigationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiInertialNavigationProxy getSsiInertialNavigation(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiInertialNavigationProxy_getSsiInertialNavigation(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiInertialNavigationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiInertialNavigationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual CalibrationAgeInformationProxy getCalibrationAgeInformation() {
    IntPtr cPtr = NativeBridge.ISsiInertialNavigationProxy_getCalibrationAgeInformation(swigCPtr);
    CalibrationAgeInformationProxy ret = (cPtr == IntPtr.Zero) ? null : new CalibrationAgeInformationProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setCalibrationAgeLimit(int calibrationAgeLimit) {
    NativeBridge.ISsiInertialNavigationProxy_setCalibrationAgeLimit(swigCPtr, calibrationAgeLimit);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual StreamingStateProxy getStreamingState() {
    StreamingStateProxy ret = (StreamingStateProxy)NativeBridge.ISsiInertialNavigationProxy_getStreamingState(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual MotionSensorStateProxy getImuState() {
    MotionSensorStateProxy ret = (MotionSensorStateProxy)NativeBridge.ISsiInertialNavigationProxy_getImuState(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual InertialNavigationImuDataProxy getImuData() {
    IntPtr cPtr = NativeBridge.ISsiInertialNavigationProxy_getImuData(swigCPtr);
    InertialNavigationImuDataProxy ret = (cPtr == IntPtr.Zero) ? null : new InertialNavigationImuDataProxy(cPtr, true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startStreamingImuData() {
    NativeBridge.ISsiInertialNavigationProxy_startStreamingImuData(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void stopStreamingImuData() {
    NativeBridge.ISsiInertialNavigationProxy_stopStreamingImuData(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addStreamingStateChangedListener(IStreamingStateChangedListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_addStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeStreamingStateChangedListener(IStreamingStateChangedListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_removeStreamingStateChangedListener(swigCPtr, IStreamingStateChangedListenerProxy.getCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addImuDataListener(IInertialNavigationImuDataListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_addImuDataListener(swigCPtr, IInertialNavigationImuDataListenerProxy.GetCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeImuDataListener(IInertialNavigationImuDataListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_removeImuDataListener(swigCPtr, IInertialNavigationImuDataListenerProxy.GetCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void addImuStateListener(IInertialNavigationImuStateListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_addImuStateListener(swigCPtr, IInertialNavigationImuStateListenerProxy.GetCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removeImuStateListener(IInertialNavigationImuStateListenerProxy id) {
    NativeBridge.ISsiInertialNavigationProxy_removeImuStateListener(swigCPtr, IInertialNavigationImuStateListenerProxy.GetCPtr(id));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual InertialNavigationModeProxy getInertialNavigationMode() {
    InertialNavigationModeProxy ret = (InertialNavigationModeProxy)NativeBridge.ISsiInertialNavigationProxy_getInertialNavigationMode(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual InertialNavigationModeVector listSupportedInertialNavigationModes() {
    InertialNavigationModeVector ret = new InertialNavigationModeVector(NativeBridge.ISsiInertialNavigationProxy_listSupportedInertialNavigationModes(swigCPtr), true);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setInertialNavigationMode(InertialNavigationModeProxy value) {
    NativeBridge.ISsiInertialNavigationProxy_setInertialNavigationMode(swigCPtr, (int)value);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
