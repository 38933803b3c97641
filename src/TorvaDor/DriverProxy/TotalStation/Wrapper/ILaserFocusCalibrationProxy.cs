/*
 * Wraps a native laser focus calibration in a proxy derived from ICalibrationContainerProxy,
 * adding a static conversion from a general calibration container. The constructor passes an
 * upcast pointer to the base while keeping its own handle for deletion and identity. Equals and
 * GetHashCode use that native address, so two proxies over the same object compare equal.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class ILaserFocusCalibrationProxy : TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;
  internal ILaserFocusCalibrationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILaserFocusCalibration_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ILaserFocusCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILaserFocusCalibrationProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete, under the lock, means repeated or concurrent Dispose
  /// calls delete the native object at most once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILaserFocusCalibration(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILaserFocusCalibrationProxy) {
      equal = (((ILaserFocusCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }
  public static ILaserFocusCalibrationProxy getLaserFocusCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    // The native call receives the container's pointer and returns either a laser focus
    // calibration pointer or zero.
    global::System.IntPtr cPtr = NativeBindings.ILaserFocusCalibration_getLaserFocusCalibration(TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // Zero gives null. A non-zero result is wrapped with cMemoryOwn false, so its Dispose never
    // deletes the native object.
    ILaserFocusCalibrationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ILaserFocusCalibrationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

}
