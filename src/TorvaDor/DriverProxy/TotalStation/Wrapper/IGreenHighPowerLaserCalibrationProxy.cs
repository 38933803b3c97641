/*
 * Retrieves and wraps the green high-power laser calibration held in a native calibration
 * container. The static lookup converts the container to a handle, calls the native getter, and
 * builds a non-owning wrapper when a pointer comes back. The class shares its ownership flag with
 * ICalibrationContainerProxy, and Dispose clears it before the base runs.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class IGreenHighPowerLaserCalibrationProxy : DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  internal IGreenHighPowerLaserCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.CSharp_IGreenHighPowerLaserCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef is built with this as its wrapper, which keeps the proxy alive for the length
    // of each native call it is passed to.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getGreenLaserCalibrationHandleRef(IGreenHighPowerLaserCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGreenHighPowerLaserCalibrationProxy () {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deleting only when the flag is set stops a non-owning wrapper from freeing a calibration
        // that the container still holds.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_IGreenHighPowerLaserCalibrationProxy(swigCPtr);
        }
        // The handle is replaced by a zero one, so Equals and GetHashCode see zero after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IGreenHighPowerLaserCalibrationProxy) {
      equal = (((IGreenHighPowerLaserCalibrationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IGreenHighPowerLaserCalibrationProxy getGreenHighPowerLaserCalibration(DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
    // The argument is typed as the base container, so any container wrapper can be passed. The
    // native side decides whether it holds this calibration.
    IntPtr cPtr = NativeBindings.CSharp_getGreenHighPowerLaserCalibration(DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
    // Passing false means neither this wrapper nor its base deletes the native calibration.
    IGreenHighPowerLaserCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserCalibrationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
