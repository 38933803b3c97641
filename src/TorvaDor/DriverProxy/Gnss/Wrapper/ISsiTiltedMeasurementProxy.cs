namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class ISsiTiltedMeasurementProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISsiTiltedMeasurementProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISsiTiltedMeasurementProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiTiltedMeasurementProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISsiTiltedMeasurementProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ISsiTiltedMeasurementProxy getSsiTiltedMeasurement(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBridge.ISsiTiltedMeasurementProxy_getSsiTiltedMeasurement(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiTiltedMeasurementProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiTiltedMeasurementProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void addPositionListener(IPositionListenerProxy value) {
    NativeBridge.ISsiTiltedMeasurementProxy_addPositionListener(swigCPtr, IPositionListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void removePositionListener(IPositionListenerProxy value) {
    NativeBridge.ISsiTiltedMeasurementProxy_removePositionListener(swigCPtr, IPositionListenerProxy.getCPtr(value));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual TiltSensorCalibrationStateProxy getTiltSensorCalibrationState() {
    TiltSensorCalibrationStateProxy ret = (TiltSensorCalibrationStateProxy)NativeBridge.ISsiTiltedMeasurementProxy_getTiltSensorCalibrationState(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public virtual void startPositioning() {
    NativeBridge.ISsiTiltedMeasurementProxy_startPositioning(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void stopPositioning() {
    NativeBridge.ISsiTiltedMeasurementProxy_stopPositioning(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

}

}
