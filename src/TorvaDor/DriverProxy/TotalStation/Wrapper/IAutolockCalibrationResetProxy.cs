using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

/// <summary>
/// Autolock calibration reset view of a general calibration container.
/// </summary>
public class IAutolockCalibrationResetProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IAutolockCalibrationResetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IAutolockCalibrationResetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAutolockCalibrationResetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAutolockCalibrationResetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IAutolockCalibrationResetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IAutolockCalibrationResetProxy getAutolockCalibrationReset(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeBindings.IAutolockCalibrationResetProxy_getAutolockCalibrationReset(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    IAutolockCalibrationResetProxy ret = (cPtr == IntPtr.Zero) ? null : new IAutolockCalibrationResetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
