/*
 * Gives managed code a handle to a native magnetometer calibration that also acts as a calibration
 * container. The constructor hands the upcast pointer to ICalibrationContainerProxy and keeps its
 * own. Dispose frees the native object through this class's handle before the base clears its
 * copy. getMagnetometerCalibration converts a container handle to this type and wraps any non-zero
 * result.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IMagnetometerCalibrationProxy : ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  public IMagnetometerCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IMagnetometerCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMagnetometerCalibrationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMagnetometerCalibrationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IMagnetometerCalibrationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after swigCMemOwn was set false above, so the base only resets its handle and does
      // not delete a second time.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IMagnetometerCalibrationProxy) {
      equal = (((IMagnetometerCalibrationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IMagnetometerCalibrationProxy getMagnetometerCalibration(ICalibrationContainerProxy iObj) {
    // A null iObj goes through getCPtr as a zero handle rather than throwing here.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IMagnetometerCalibrationProxy_getMagnetometerCalibration(ICalibrationContainerProxy.getCPtr(iObj));
    IMagnetometerCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new IMagnetometerCalibrationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
