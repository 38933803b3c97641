namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;
using TorvaDor.DriverProxy.Common.Wrapper;

public class IMechanicalMisalignmentCalibrationResetProxy : ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IMechanicalMisalignmentCalibrationResetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.IMechanicalMisalignmentCalibrationResetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IMechanicalMisalignmentCalibrationResetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMechanicalMisalignmentCalibrationResetProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IMechanicalMisalignmentCalibrationResetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static IMechanicalMisalignmentCalibrationResetProxy getMechanicalMisalignmentCalibrationReset(ICalibrationContainerProxy iObj) {
    IntPtr cPtr = NativeBridge.IMechanicalMisalignmentCalibrationResetProxy_getMechanicalMisalignmentCalibrationReset(ICalibrationContainerProxy.getCPtr(iObj));
    IMechanicalMisalignmentCalibrationResetProxy ret = (cPtr == IntPtr.Zero) ? null : new IMechanicalMisalignmentCalibrationResetProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
