/*
 * Wraps a native magnetometer alignment that is also a calibration container, and keeps two
 * handles. The base class holds the pointer returned by IMagnetometerAlignmentProxy_SWIGUpcast,
 * and this class holds the original one. Dispose deletes through this class's handle, then
 * base.Dispose finds ownership already cleared and only zeroes its own handle.
 * getMagnetometerAlignment turns a container into an alignment view and returns null when the
 * native call yields a zero pointer.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IMagnetometerAlignmentProxy : ICalibrationContainerProxy {
  private HandleRef swigCPtr;

  public IMagnetometerAlignmentProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IMagnetometerAlignmentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMagnetometerAlignmentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMagnetometerAlignmentProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IMagnetometerAlignmentProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IMagnetometerAlignmentProxy) {
      equal = (((IMagnetometerAlignmentProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IMagnetometerAlignmentProxy getMagnetometerAlignment(ICalibrationContainerProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IMagnetometerAlignmentProxy_getMagnetometerAlignment(ICalibrationContainerProxy.getCPtr(iObj));
    // Passed false for ownership, so disposing the returned view leaves the native object to its
    // owner.
    IMagnetometerAlignmentProxy ret = (cPtr == IntPtr.Zero) ? null : new IMagnetometerAlignmentProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
