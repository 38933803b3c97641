/*
 * Wraps a native luminance whose value is one byte, as a subclass of ILuminanceProxy that keeps
 * both the upcast and the original pointer. getLuminance reads that byte through this class's own
 * handle. Dispose deletes the native object only when this wrapper owns it, and clears ownership
 * first so ILuminanceProxy.Dispose does not delete it again.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IOneByteLuminanceProxy : ILuminanceProxy {
  private HandleRef swigCPtr;

  public IOneByteLuminanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IOneByteLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IOneByteLuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IOneByteLuminanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IOneByteLuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IOneByteLuminanceProxy) {
      equal = (((IOneByteLuminanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual byte getLuminance() {
    // Reads through this class's own pointer, not the upcast one held by the base.
    byte ret = TorvaDorCommonPINVOKE.IOneByteLuminanceProxy_getLuminance(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
