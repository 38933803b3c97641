/*
 * Wraps a native connection parameter that carries a PIN string, exposing getPin, setPin and the
 * parameter-type query. The pointer is kept in a HandleRef so this object stays alive for the
 * length of each native call. Every call is followed by a pending-exception check, and disposal
 * deletes the native object only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IConnectionParameterPinProxy : IConnectionParameterProxy {
  private HandleRef cPtr;

  public IConnectionParameterPinProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterPinProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    this.cPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterPinProxy obj) {
    // A null wrapper yields a HandleRef with a zero pointer. Callers can therefore pass an absent
    // parameter to native code without a null check of their own.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.cPtr;
  }

  ~IConnectionParameterPinProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(cPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IConnectionParameterPinProxy(cPtr);
        }
        cPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IConnectionParameterPinProxy)
      equal = (((IConnectionParameterPinProxy)obj).cPtr.Handle == this.cPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.cPtr.Handle.ToInt64();
  }

  public override ConnectionParameterTypeProxy getConnectionParameterType() {
    // The native int is cast straight to ConnectionParameterTypeProxy. C# does not check such
    // casts, so a value with no named member comes back as that raw number instead of failing.
    int ret = TorvaDorCommonPINVOKE.IConnectionParameterPinProxy_getConnectionParameterType(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ConnectionParameterTypeProxy)ret;
  }

  public virtual string getPin() {
    string ret = TorvaDorCommonPINVOKE.IConnectionParameterPinProxy_getPin(cPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPin(string pin) {
    // The PIN string is forwarded as given. Any error the native setter records is thrown here
    // after the call returns.
    TorvaDorCommonPINVOKE.IConnectionParameterPinProxy_setPin(cPtr, pin);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
