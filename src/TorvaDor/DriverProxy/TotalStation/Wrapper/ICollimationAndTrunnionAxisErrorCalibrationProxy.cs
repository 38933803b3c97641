using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Combined collimation and trunnion axis calibration view of a general calibration container.
/// </summary>
public class ICollimationAndTrunnionAxisErrorCalibrationProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal ICollimationAndTrunnionAxisErrorCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ICollimationAndTrunnionAxisErrorCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICollimationAndTrunnionAxisErrorCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICollimationAndTrunnionAxisErrorCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ICollimationAndTrunnionAxisErrorCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static ICollimationAndTrunnionAxisErrorCalibrationProxy getCollimationAndTrunnionAxisErrorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeBindings.ICollimationAndTrunnionAxisErrorCalibrationProxy_getCollimationAndTrunnionAxisErrorCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    ICollimationAndTrunnionAxisErrorCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ICollimationAndTrunnionAxisErrorCalibrationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
