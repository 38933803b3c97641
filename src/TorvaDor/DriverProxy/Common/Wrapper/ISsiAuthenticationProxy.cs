/*
 * Wraps a native authentication object so managed code can set and read its PIN and read its PUK.
 * Each call goes through TorvaDorCommonPINVOKE and then rethrows any exception the native side
 * left pending. getAuthentication turns a generic ISsiInterfaceProxy into a non-owning wrapper, or
 * into null when the native lookup yields a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiAuthenticationProxy : ISsiInterfaceProxy {
  /// <summary>
  /// Pointer to the native object as this type. Dispose zeroes it, so a later disposal skips the
  /// native delete.
  /// </summary>
  private HandleRef swigCPtr;

  public ISsiAuthenticationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiAuthenticationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiAuthenticationProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiAuthenticationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so a second Dispose, including the one run
          // by the finalizer, cannot delete the same object twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiAuthenticationProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiAuthenticationProxy) {
      equal = (((ISsiAuthenticationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void setAuthenticationPin(string pin) {
    TorvaDorCommonPINVOKE.ISsiAuthenticationProxy_setAuthenticationPin(swigCPtr, pin);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getAuthenticationPin() {
    string ret = TorvaDorCommonPINVOKE.ISsiAuthenticationProxy_getAuthenticationPin(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getAuthenticationPuk() {
    string ret = TorvaDorCommonPINVOKE.ISsiAuthenticationProxy_getAuthenticationPuk(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiAuthenticationProxy getAuthentication(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiAuthenticationProxy_getAuthentication(ISsiInterfaceProxy.getCPtr(iObj));
    // Passing false means the native object stays owned elsewhere, so disposing this wrapper only
    // clears its pointer.
    ISsiAuthenticationProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiAuthenticationProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
