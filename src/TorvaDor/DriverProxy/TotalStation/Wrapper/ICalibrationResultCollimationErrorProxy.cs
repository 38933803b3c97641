using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Calibration result holding a collimation error.
/// </summary>
public class ICalibrationResultCollimationErrorProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ICalibrationResultCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationResultCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ICalibrationResultCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual ICollimationErrorProxy getCollimationError() {
    ICollimationErrorProxy ret = new ICollimationErrorProxy(NativeBindings.ICalibrationResultCollimationErrorProxy_getCollimationError(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ICalibrationResultCollimationErrorProxy getCalibrationResultCollimationError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeBindings.ICalibrationResultCollimationErrorProxy_getCalibrationResultCollimationError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultCollimationErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
