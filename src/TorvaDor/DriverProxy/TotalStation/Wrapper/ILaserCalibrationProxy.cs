/*
 * Wraps a native laser calibration in a proxy derived from ICalibrationContainerProxy. It adds a
 * static conversion from a general calibration container to this type. The constructor hands an
 * upcast pointer to the base and keeps its own handle. Dispose deletes the native object only when
 * this proxy owns it, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserCalibrationProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;
  internal ILaserCalibrationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserCalibration_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserCalibration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base is disposed last, after this level's handle has been zeroed, so both levels end
      // with no live pointer.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserCalibrationProxy) {
      equal = (((ILaserCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
  public static ILaserCalibrationProxy getLaserCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    // The container's pointer is read through the base's getCPtr and passed to native code, which
    // returns the laser calibration view or zero.
    global::System.IntPtr cPtr = NativeBindings.ILaserCalibration_getLaserCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // Zero gives null. A found object is wrapped without ownership, so disposing it leaves the
    // container's native data alone.
    ILaserCalibrationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILaserCalibrationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
