/*
 * Wraps a native long-valued sensor property behind an opaque pointer. The constructor gives the
 * upcast pointer and the ownership flag to ILongSensorProperty. The original pointer stays here
 * for deletion and identity.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorFirmwareWarrantyDatePropertyProxy : ILongSensorProperty {
  private HandleRef swigCPtr;

  ~ISensorFirmwareWarrantyDatePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorFirmwareWarrantyDatePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization here stops the destructor from running Dispose a second time
      // after an explicit call.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ISensorFirmwareWarrantyDatePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorFirmwareWarrantyDatePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorFirmwareWarrantyDatePropertyProxy) {
      // Identity is the native address. Two wrappers around the same pointer are equal even if
      // they were created separately, and every disposed wrapper holds zero.
      equal = ((ISensorFirmwareWarrantyDatePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }
}

}
