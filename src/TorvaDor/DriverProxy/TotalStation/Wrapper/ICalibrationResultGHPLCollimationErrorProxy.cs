using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Calibration result holding a green high-power laser collimation error.
/// </summary>
public class ICalibrationResultGHPLCollimationErrorProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultGHPLCollimationErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ICalibrationResultGHPLCollimationErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationResultGHPLCollimationErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultGHPLCollimationErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ICalibrationResultGHPLCollimationErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual IGreenHighPowerLaserCollimationErrorProxy getGHPLCollimationError() {
    IGreenHighPowerLaserCollimationErrorProxy ret = new IGreenHighPowerLaserCollimationErrorProxy(NativeBindings.ICalibrationResultGHPLCollimationErrorProxy_getGHPLCollimationError(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ICalibrationResultGHPLCollimationErrorProxy getCalibrationResultGHPLCollimationError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeBindings.ICalibrationResultGHPLCollimationErrorProxy_getCalibrationResultGHPLCollimationError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultGHPLCollimationErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultGHPLCollimationErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
