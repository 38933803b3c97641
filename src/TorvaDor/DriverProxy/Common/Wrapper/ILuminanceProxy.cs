/*
 * Wraps a native luminance object as a handle that TorvaDorCommonPINVOKE calls take, and frees
 * that object at most once, and only when this wrapper owns it. The constructor records the
 * pointer and ownership. Dispose, which the finalizer also calls, deletes the object and zeroes
 * the handle. Equals and GetHashCode compare native addresses. getOneByteLuminance asks the native
 * side for a one-byte view of a luminance and wraps the result without taking ownership.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ILuminanceProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can clear it before base.Dispose runs, which keeps the shared native
  /// object from being deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  public ILuminanceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILuminanceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ILuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILuminanceProxy) {
      equal = (((ILuminanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static IOneByteLuminanceProxy getOneByteLuminance(ILuminanceProxy luminance) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ILuminanceProxy_getOneByteLuminance(ILuminanceProxy.getCPtr(luminance));
    IOneByteLuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IOneByteLuminanceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ILuminanceProxy() : this(TorvaDorCommonPINVOKE.new_ILuminanceProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
