namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IBiasCalibrationProxy : ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IBiasCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IBiasCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IBiasCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBiasCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IBiasCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IBiasCalibrationProxy getBiasCalibration(ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeBridge.IBiasCalibrationProxy_getBiasCalibration(ICalibrationContainerProxy.getCPtr(iObj));
    IBiasCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IBiasCalibrationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
