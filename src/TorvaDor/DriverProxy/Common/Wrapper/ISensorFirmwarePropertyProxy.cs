/*
 * Wraps a native string-valued sensor property reached through an opaque pointer. The upcast
 * pointer goes to IStringSensorProperty, and this class keeps the original pointer for itself.
 * Dispose frees the native object only when the wrapper owns it, then disposes the base.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorFirmwarePropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  ~ISensorFirmwarePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a second Dispose call does
        // not delete again, whether it comes from user code or from the finalizer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorFirmwarePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ISensorFirmwarePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorFirmwarePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISensorFirmwarePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorFirmwarePropertyProxy) {
      equal = ((ISensorFirmwarePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }
}

}
