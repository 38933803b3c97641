using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Calibration result holding a trunnion axis error.
/// </summary>
public class ICalibrationResultTrunnionAxisErrorProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy {
  private HandleRef swigCPtr;

  internal ICalibrationResultTrunnionAxisErrorProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ICalibrationResultTrunnionAxisErrorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICalibrationResultTrunnionAxisErrorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultTrunnionAxisErrorProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ICalibrationResultTrunnionAxisErrorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual ITrunnionAxisErrorProxy getTrunnionAxisError() {
    ITrunnionAxisErrorProxy ret = new ITrunnionAxisErrorProxy(NativeBindings.ICalibrationResultTrunnionAxisErrorProxy_getTrunnionAxisError(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ICalibrationResultTrunnionAxisErrorProxy getCalibrationResultTrunnionAxisError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy iObj) {
    IntPtr cPtr = NativeBindings.ICalibrationResultTrunnionAxisErrorProxy_getCalibrationResultTrunnionAxisError(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationResultProxy.getCPtr(iObj));
    ICalibrationResultTrunnionAxisErrorProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultTrunnionAxisErrorProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
